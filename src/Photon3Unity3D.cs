using System;
using UnityEngine;


/// <summary>Available cloud servers with "generic" region-names.</summary>
public enum CloudRegionCode
{
    /// <summary>
    /// Values do not follow declaration order: au is 5 and none is 4. Convert by value, not by
    /// position.
    /// </summary>
    eu = 0,
    us = 1,
    asia = 2,
    jp = 3,
    au = 5,
    none = 4
}


/// <summary>Useful definitions for bitflags, usable as "region list" for connecting.</summary>
[Flags]
public enum CloudRegionFlag
{
    /// <summary>
    /// Powers of two, so regions combine with |; for example, eu | jp = 9. These differ from the
    /// CloudRegionCode values, so one enum cannot simply be cast to the other.
    /// </summary>
    eu = 1,
    us = 2,
    asia = 4,
    jp = 8,
    au = 16
}


/// <summary>State values for a client, used by LoadBalancingPeer.State.</summary>
public enum ConnectionState
{
    /// <summary>Default state. Always after disconnect.</summary>
    Disconnected,
    /// <summary>After connecting. Short initialization phase of transport protocol (e.g. ENet).</summary>
    Connecting,
    /// <summary>After init of transport protocol (e.g. ENet). Device or Masterserver Application now ready for something.</summary>
    Connected,
    /// <summary>After before app-related connection ends. Short disconnect state while transport protocol is disconnecting.</summary>
    Disconnecting,
    /// <summary>After init_successful connect on Master but before switch to Gameserver.</summary>
    InitializingApplication,
}


/// <summary>
/// Values are fixed explicitly from 0 to 4.
/// </summary>
public enum CharacterState
{
    Idle = 0,
    Walking = 1,
    Trotting = 2,
    Running = 3,
    Jumping = 4,
}


/// <summary>
/// represents a user defined authentication type, which is used to identify the source of the user's identifier 
/// </summary>
public enum CustomAuthenticationType : byte
{
    /// <summary>no type was specified</summary>
    None = 255,
    /// <summary>custom/own type</summary>
    Custom = 0,
    /// <summary>Authentifcation via Steam (https://partner.steamgames.com/)</summary>
    Steam = 1,
    /// <summary>Authentification via Facebook SDK (https://developers.facebook.com/docs/unity/)</summary>
    Facebook = 2,
}
