/*
 * Holds one friend's id; Friends keeps these under that id.
 */
using System;

[Serializable]
public class Friend {
	public string FBid;
}
