// Stand-in for Photon PUN 1 (PhotonNetwork, PhotonView, Photon.MonoBehaviour, rooms): an
// in-process one-client server. Connecting joins the lobby; a created room has this client as
// its master and only player; no other player ever comes, so rooms of others are never found and
// RPCs to Others reach nobody. PUN's callbacks are called by name on the scene's scripts on the
// next frame (StandIn.SendNextFrame), as PUN does.
using System;
using UnityEngine;

/// <summary>The client's connection, lobby and room.</summary>
public static class PhotonNetwork
{
	static readonly PhotonPlayer me = new PhotonPlayer();

	/// <summary>Connected to the (in-process) server.</summary>
	public static bool connected { get; private set; }
	/// <summary>In the lobby (connected and not in a room).</summary>
	public static bool insideLobby { get; private set; }
	/// <summary>The room this client is in, or null.</summary>
	public static Room room { get; private set; }
	/// <summary>This client's player.</summary>
	public static PhotonPlayer player { get { return me; } }
	/// <summary>True in a room: this client made it and is its only player.</summary>
	public static bool isMasterClient { get { return room != null; } }
	/// <summary>The lobby used (the default one).</summary>
	public static TypedLobby lobby { get; set; } = new TypedLobby();

	/// <summary>Connects and joins the lobby: OnJoinedLobby and OnReceivedRoomListUpdate follow on
	/// the next frame. False when already connected.</summary>
	public static bool ConnectUsingSettings(string gameVersion)
	{
		if (connected)
		{
			return false;
		}
		connected = true;
		return JoinLobby();
	}

	/// <summary>Leaves any room and the server.</summary>
	public static void Disconnect()
	{
		connected = false;
		insideLobby = false;
		room = null;
	}

	/// <summary>Joins the lobby (OnJoinedLobby, OnReceivedRoomListUpdate next frame); false when not connected.</summary>
	public static bool JoinLobby()
	{
		if (!connected)
		{
			return false;
		}
		insideLobby = true;
		StandIn.SendNextFrame("OnJoinedLobby");
		StandIn.SendNextFrame("OnReceivedRoomListUpdate");
		return true;
	}

	/// <summary>Leaves the room; false when in none.</summary>
	public static bool LeaveRoom()
	{
		if (room == null)
		{
			return false;
		}
		room = null;
		return true;
	}

	/// <summary>The rooms of the lobby: none, as no other client exists.</summary>
	public static RoomInfo[] GetRoomList()
	{
		return new RoomInfo[0];
	}

	/// <summary>Makes a room with this client as master and only player (OnJoinedRoom next frame);
	/// false when not connected or already in a room.</summary>
	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!connected || room != null)
		{
			return false;
		}
		room = new Room(roomName ?? Guid.NewGuid().ToString(), roomOptions ?? new RoomOptions());
		insideLobby = false;
		StandIn.SendNextFrame("OnJoinedRoom");
		return true;
	}

	/// <summary>Asks to join a room by name; none of another client exists, so
	/// OnPhotonJoinRoomFailed follows next frame. False when not connected.</summary>
	public static bool JoinRoom(string roomName)
	{
		if (!connected)
		{
			return false;
		}
		StandIn.SendNextFrame("OnPhotonJoinRoomFailed");
		return true;
	}

	/// <summary>Asks to join any open room; there is none, so OnPhotonRandomJoinFailed follows
	/// next frame. False when not connected.</summary>
	public static bool JoinRandomRoom()
	{
		if (!connected)
		{
			return false;
		}
		StandIn.SendNextFrame("OnPhotonRandomJoinFailed");
		return true;
	}
}

/// <summary>A room as listed in the lobby.</summary>
public class RoomInfo
{
	/// <summary>Its name.</summary>
	public string name { get; protected set; }
	/// <summary>Players in it.</summary>
	public int playerCount { get; protected set; }

	/// <summary>"Room 'name' n players".</summary>
	public override string ToString()
	{
		return string.Format("Room: '{0}' {1} players", name, playerCount);
	}
}

/// <summary>The room this client is in.</summary>
public class Room : RoomInfo
{
	internal readonly RoomOptions options;

	internal Room(string name, RoomOptions options)
	{
		this.name = name;
		this.options = options;
		playerCount = 1;
	}
}

/// <summary>Settings of a new room.</summary>
public class RoomOptions
{
	/// <summary>Remove the player's cached events when they leave.</summary>
	public bool cleanupCacheOnLeave { get; set; }
	/// <summary>Room properties shown in the lobby.</summary>
	public string[] customRoomPropertiesForLobby { get; set; }
	/// <summary>Others may join.</summary>
	public bool isOpen { get; set; }
	/// <summary>Listed in the lobby.</summary>
	public bool isVisible { get; set; }
	/// <summary>Most players.</summary>
	public byte maxPlayers { get; set; }
}

/// <summary>A lobby.</summary>
public class TypedLobby
{
	/// <summary>"default".</summary>
	public override string ToString()
	{
		return "default";
	}
}

/// <summary>A player.</summary>
public class PhotonPlayer
{
	/// <summary>Its number in the room (this client: 1).</summary>
	public int ID { get { return 1; } }
}

/// <summary>Who an RPC goes to.</summary>
public enum PhotonTargets
{
	/// <summary>Every other player in the room.</summary>
	Others
}

/// <summary>Marks a method that other clients may call by RPC.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

/// <summary>The network identity of a GameObject, through which RPCs are sent.</summary>
public class PhotonView : UnityEngine.MonoBehaviour
{
	/// <summary>Calls the method on the targets' copies. Others: no other player is ever in the
	/// room, so it reaches nobody.</summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
	}
}

namespace Photon
{
	/// <summary>A script with a photonView.</summary>
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		PhotonView view;

		/// <summary>The PhotonView on the same GameObject; one is added (or made, without a
		/// GameObject) when there is none.</summary>
		public PhotonView photonView
		{
			get
			{
				if (view == null)
				{
					view = gameObject == null ? new PhotonView() : GetComponent<PhotonView>() ?? gameObject.AddComponent<PhotonView>();
				}
				return view;
			}
		}
	}
}
