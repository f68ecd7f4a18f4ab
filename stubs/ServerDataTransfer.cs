// Stand-in for the game's server, which is not rebuilt: it keeps each gift sent, where the start and the tests can read it.
using System;
using System.Collections.Generic;

public static class ServerDataTransfer
{
	public static readonly List<(string reciever, int item)> sentGifts = new List<(string, int)>();

	public static void sendGift(string reciever, int item, Action callback)
	{
		sentGifts.Add((reciever, item));
		callback?.Invoke();
	}
}
