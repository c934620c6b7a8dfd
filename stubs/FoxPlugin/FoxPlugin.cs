// Stands in for the tracking plug-in: parameters gather until the next send, sends go to the console.
using System;
using System.Collections.Generic;
using System.Linq;

public class FoxPlugin
{
	static readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

	public static void addParameter(string name, string value) { parameters[name] = value; }

	public static void sendStartSession() { Send("start session"); }

	public static void sendConversion(string url) { Send("conversion " + url); }

	public static void sendLtv(int id) { Send("ltv " + id); }

	public static void sendEventPurchase(string eventName, string action, string label, string orderId, string sku, string itemName, double price, int quantity, string currency)
	{
		Send(string.Join(" ", "purchase", eventName, action, label, orderId, sku, itemName, price, quantity, currency));
	}

	static void Send(string what)
	{
		Console.WriteLine("[tracking] " + what + string.Concat(parameters.Select(p => " " + p.Key + "=" + p.Value)));
		parameters.Clear();
	}
}
