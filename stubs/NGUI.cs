// Stand-in for the NGUI user interface plug-in: only the members the scripts use.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public float alpha = 1;
}

public class UILabel : MonoBehaviour {
	public string text = "";
}
