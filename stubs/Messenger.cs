// Stand-in for the game's message bus: Broadcast calls the handlers added for that event, if any.
using System;
using System.Collections.Generic;

public static class Messenger {
	static Dictionary<string, Action> handlers = new Dictionary<string, Action>();

	public static void AddListener (string eventType, Action handler) {
		handlers[eventType] = handlers.ContainsKey(eventType) ? handlers[eventType] + handler : handler;
	}

	public static void Broadcast (string eventType) {
		if (handlers.ContainsKey(eventType)) handlers[eventType]();
	}
}
