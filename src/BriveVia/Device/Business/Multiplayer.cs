/*
 * Runs a two-player online match over Photon networking, with Google Play Games sign-in and
 * leaderboards. Login works off pending-request flags: it submits a score, shows the leaderboard,
 * or enters multiplayer and connects. Photon callbacks for lobby, room list, room join and player
 * arrival or departure advance the Status value and the on-screen status text. In a full room the
 * master client picks the map, and map, unit-placement and turn data cross to the other peer as
 * XML strings through RPCs. Subclasses supply the game-specific steps through abstract hooks, and
 * a static settings class holds global toggles and the reported score.
 */
namespace BriveVia.Device.Business
{
  using Engine.Entity;
  using WWWState = Engine.Constant.WESS.WWWState;
  using Engine.Data;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;
  using UnityEngine.SocialPlatforms;

  /// <summary>
  /// Abstract Photon MonoBehaviour whose public On... methods match PUN callback names, so PUN
  /// invokes them on this script; apart from OnLogin, nothing in this class calls them directly.
  /// </summary>
  public abstract class Multiplayer : Photon.MonoBehaviour
  {
    /// <summary>
    /// Pending request set by ShowHighScores and consumed by OnLogin, which then shows the
    /// leaderboard instead of entering multiplayer.
    /// </summary>
    protected bool ForShowingHighscore = false;
    /// <summary>
    /// Set after login and read in OnGUI, which opens the leaderboard UI once and clears it.
    /// </summary>
    protected bool ShowHighScoreBoard = false;
    /// <summary>
    /// Pending request set by SumbitScore; OnLogin checks it before the leaderboard flag, so a
    /// score is submitted first.
    /// </summary>
    protected bool ForScoring = false;
    /// <summary>
    /// Together with OnReceiveMapReceived, this orders the local colour pick against the map's
    /// arrival; OnJoinedRoom and GameOver reset both.
    /// </summary>
    protected bool ColorPicked = false;
    protected bool OnReceiveMapReceived = false;

    #region Fields

    public UnityEngine.UI.Text WWWStatus;
    public GameObject CreateRoomBox;
    public UnityEngine.UI.InputField CreateRoomBoxText;
    /// <summary>
    /// True while a match is active; CancelAll, GameOver and a mid-game disconnect clear it.
    /// SendTurn does nothing without it, and score submission uses it to pick the multiplayer
    /// leaderboard.
    /// </summary>
    public bool GameOn = false;

    protected bool LoggedIn = false;
    protected bool Finding = false;
    protected bool Creating = false;
    protected bool GUISetup = false;
    /// <summary>
    /// Deferred intents that survive a reconnect; OnJoinedLobby consumes at most one of them,
    /// checking in the order random join, create, find.
    /// </summary>
    protected bool CreateRoomAfterConnect = false;
    protected bool FindRoomAfterConnect = false;
    protected WWWState _Status = WWWState.None;
    protected bool JoinRandomRoomAfterOnLobby = false;
    /// <summary>
    /// Chooses the leaderboard in SubmitScoreAfterLogin when no match is on: -1, 0, 1 and 2 map to
    /// a board id, and any other value reports nothing.
    /// </summary>
    protected int ScoreForLevel = 0;

    #endregion


    #region Abstract methods

    protected abstract void OnLogin_MoveMultiplayerHUD();

    protected abstract void OnLogin_Failed();

    protected abstract void OnJoinedRoom_IsNotMasterClient();

    protected abstract void OnPhotonPlayerConnected_IsMasterClient();

    protected abstract void OnPhotonPlayerDisconnected_Extra();

    protected abstract void OnVictoryTypeChoosen_Extra(int vicType);

    protected abstract void PostMapChoice_Extra();

    protected abstract void OnMapTypeChoosen_Extra(int mapType);

    protected abstract MapSerializable GetMapSerializable();

    protected abstract void WWWSlavePostGettingMapData();

    protected abstract void OnReceiveMap_Extra(string xml);

    protected abstract UnitsAndTerrainSerializable SendUnitsAndTerrain_GetUnitsAndTerrainForWWW();

    protected abstract void OnReceiveUnitsAndTerrain_LoadUnitsAndTerrain(UnitsAndTerrainSerializable uat);

    protected abstract void SendTurn_NextOpponentTurn();

    protected abstract void OnReceiveTurn_WWWReceiveTurn(Turn turn);

    #endregion

    /// <summary>
    /// Matchmaking rating, loaded from or seeded into PlayerPrefs by StartWWWProcess, changed by
    /// one per finished game and embedded in public room names.
    /// </summary>
    protected int PlayerRating = 1000;
    /// <summary>
    /// Snapshot of the lobby's room list, replaced wholesale on each OnReceivedRoomListUpdate and
    /// scanned by JoinRandomRoom.
    /// </summary>
    private List<RoomInfo> CurrentKnownRooms = new List<RoomInfo>();

    /// <summary>
    /// PlayerPrefs key and leaderboard ids supplied through Setup; a board id that is null or empty
    /// is skipped when not in a match.
    /// </summary>
    protected string CKEPlayerPrefsRating = string.Empty;
    protected string CKELeaderboardRatingWWW = string.Empty;
    protected string CKELeaderboardRating0 = string.Empty;
    protected string CKELeaderboardRating1 = string.Empty;
    protected string CKELeaderboardRating2 = string.Empty;
    protected string CKEConstantStringsYourTurn = string.Empty;

    /// <summary>
    /// Passed to ConnectUsingSettings as the PUN game version, which keeps clients with different
    /// versions apart.
    /// </summary>
    protected string Version = "1.0";
    /// <summary>
    /// With this constructor the key, id and version fields keep their initial values until Setup
    /// is called.
    /// </summary>
    public Multiplayer()
    {
    }

    public Multiplayer(string ckePlayerPrefsRating, string ckeLeaderboardRatingWWW, string ckeLeaderboardRating0, string ckeLeaderboardRating1, string ckeLeaderboardRating2, string ckeConstantStringsYourTurn, string version)
    {
      this.Setup(ckePlayerPrefsRating, ckeLeaderboardRatingWWW, ckeLeaderboardRating0, ckeLeaderboardRating1, ckeLeaderboardRating2, ckeConstantStringsYourTurn, version);
    }

    public void Setup(string ckePlayerPrefsRating, string ckeLeaderboardRatingWWW, string ckeLeaderboardRating0, string ckeLeaderboardRating1, string ckeLeaderboardRating2, string ckeConstantStringsYourTurn, string version)
    {
      this.CKEPlayerPrefsRating = ckePlayerPrefsRating;
      this.CKELeaderboardRatingWWW = ckeLeaderboardRatingWWW;
      this.CKELeaderboardRating0 = ckeLeaderboardRating0;
      this.CKELeaderboardRating1 = ckeLeaderboardRating1;
      this.CKELeaderboardRating2 = ckeLeaderboardRating2;
      this.CKEConstantStringsYourTurn = ckeConstantStringsYourTurn;

      this.Version = version;
    }
 
    void Awake()
    {
    }
  
    public bool Master
    {
      get { return PhotonNetwork.isMasterClient; }
    }
  
    /// <summary>
    /// Sets the disconnect message only if a match was running, resets the create/find and status
    /// state, hides the name box, then disconnects from Photon.
    /// </summary>
    public void CancelAll()
    {
      if (GameOn)
      {
        WWWStatus.text = "Disconnected";
      }
      GameOn = false;
      Creating = false;
      Finding = false;
      Status = WWWState.None;
      if (this.CreateRoomBox != null)
      {
        this.CreateRoomBox.SetActive(false);
      }
  
      PhotonNetwork.Disconnect();
    }

    /// <summary>
    /// Every assignment goes through this setter, so each state change is logged.
    /// </summary>
    public WWWState Status
    {
      get { return _Status; }
      set
      {
        _Status = value;

        Lo.g("****WWWState change " + value);
      }
    }

    /// <summary>
    /// Once logged in, this routes straight through OnLogin(true) without authenticating again.
    /// Otherwise it activates the Play Games platform and authenticates with OnLogin as the
    /// callback. Any exception is reported as a failed login.
    /// </summary>
    public void Login()
    {
      Lo.g("www.Login");

      try
      {
        if (LoggedIn)
        {
          OnLogin(true);
        }
        else
        {
          Lo.g("www.Login1");
          this.WWWStatus.text = "Logging in...";
          GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
          GooglePlayGames.PlayGamesPlatform.Activate();
          ((GooglePlayGames.PlayGamesPlatform)Social.Active).Authenticate(OnLogin);
        }
      }
      catch (Exception ex)
      {
        Lo.g("www.Login ex", ex);
        OnLogin(false);
      }
    }

    /// <summary>
    /// The status text reads "Logged on." before the outcome is checked, so a failed login shows it
    /// until OnLogin_Failed changes it.
    /// </summary>
    public void OnLogin(bool success)
    {
      Lo.g("www.OnLogin");

      try
      {
        LoggedIn = success;
        this.WWWStatus.text = "Logged on.";

        Lo.g("www.OnLogin " + success);

        if (success)
        {
          if (ForScoring)
          {
            SubmitScoreAfterLogin();
          }
          else if (ForShowingHighscore)
          {
            ShowHighScoresAfterLogin();
          }
          else
          {
            OnLogin_MoveMultiplayerHUD();

            // Only connects when Photon is not already connected, so logging in again during a
            // session does not reconnect.
            if (!PhotonNetwork.connected)
            {
              Connect();
            }
          }
        }
        else
        {
          // A failed login drops the pending score or leaderboard request, so the next login is
          // routed afresh.
          ForScoring = false;
          ForShowingHighscore = false;
          OnLogin_Failed();
        }
      }
      catch(Exception ex)
      {
        Lo.g("www.OnLogin ex", ex);
      }
    }

    /// <summary>
    /// One name box serves both private create and private find, and the Finding or Creating flag
    /// chooses the action. An empty name leaves the box open with a prompt. With neither flag set,
    /// the box is just hidden.
    /// </summary>
    public void CreateFindOK()
    {
      string txt = this.CreateRoomBoxText.text;
      if (string.IsNullOrEmpty(txt))
      {
        this.WWWStatus.text = "Please enter a valid name.";
        return;
      }
      else
      {
        if (Finding)
        {
          DoneFinding(txt);
        }
        else if (Creating)
        {
          DoneCreate(txt);
        }
      }
      this.CreateRoomBox.SetActive(false);
    }

    /// <summary>
    /// Clears both dialog flags before checking the name, so an empty name still ends the find. The
    /// real join outcome arrives later through OnJoinedRoom or OnPhotonJoinRoomFailed.
    /// </summary>
    protected void DoneFinding(string txt)
    {
      Lo.g("www.DoneFinding");

      Creating = false;
      Finding = false;

      if (string.IsNullOrEmpty(txt))
      {
        this.WWWStatus.text = "Please enter a valid name.";
        return;
      }
      this.WWWStatus.text = "Location game " + txt;
      this.WWWStatus.text = "Joining game " + txt;
      if (!PhotonNetwork.JoinRoom(txt))
      {
        this.WWWStatus.text = "Cannot locate game " + txt;
      }
      else
      {
        this.WWWStatus.text = "Joined game " + txt;
      }
    }

    /// <summary>
    /// Creates a hidden room under the typed name, so an opponent can reach it only by typing that
    /// exact name in FindPrivateRoom.
    /// </summary>
    protected void DoneCreate(string txt)
    {
      Lo.g("www.DoneCreate");

      Creating = false;
      Finding = false;

      if (string.IsNullOrEmpty(txt))
      {
        this.WWWStatus.text = "Please enter a valid name.";
      }
      else
      {
        this.WWWStatus.text = "Creating game " + txt;
        CreateRoom(txt, true);
      }
    }

    /// <summary>
    /// Outside the lobby, this records the intent, disconnects through CancelAll and reconnects;
    /// OnJoinedLobby then opens the name box. Inside the lobby, the box opens at once.
    /// </summary>
    public void CreatePrivateRoom()
    {
      Lo.g("www.CreatePrivateRoom");

      if (Status != WWWState.Lobby)
      {
        CreateRoomAfterConnect = true;
        CancelAll();
        Connect();
      }
      else
      {
        Creating = true;
        this.CreateRoomBox.SetActive(true);
      }
    }

    /// <summary>
    /// Mirrors CreatePrivateRoom, but for joining: the name typed afterwards goes to DoneFinding.
    /// </summary>
    public void FindPrivateRoom()
    {
      Lo.g("www.FindPrivateRoom");

      if (Status != WWWState.Lobby)
      {
        FindRoomAfterConnect = true;
        CancelAll();
        Connect();
      }
      else
      {
        Finding = true;

        this.CreateRoomBox.SetActive(true);
      }
    }

    public void Rematch(bool rematch)
    {
      Lo.g("www.Rematch");
    }

    /// <summary>
    /// Stores which leaderboard to use, then logs in with the scoring flag set; OnLogin passes
    /// control to SubmitScoreAfterLogin.
    /// </summary>
    public void SumbitScore(int scoreForLevel)
    {
      Lo.g("www.SumbitScore");
      ScoreForLevel = scoreForLevel;
      this.WWWStatus.gameObject.SetActive(true);
      ForScoring = true;
      Login();
    }

    /// <summary>
    /// Entry point for multiplayer. The rating is read from PlayerPrefs, or seeded at 1000 on first
    /// run, before Login; once both pending flags are clear, OnLogin moves the HUD and connects.
    /// </summary>
    public void StartWWWProcess()
    {
      Lo.g("www.StartWWWProcess");

      try
      {
        this.CreateRoomBox.SetActive(false);
        this.WWWStatus.gameObject.SetActive(true);
        if (PlayerPrefs.HasKey(CKEPlayerPrefsRating))
        {
          this.PlayerRating = PlayerPrefs.GetInt(CKEPlayerPrefsRating);
        }
        else
        {
          this.PlayerRating = 1000;
          PlayerPrefs.SetInt(CKEPlayerPrefsRating, 1000);
        }
        this.WWWStatus.text = "Starting..." + PlayerRating;
        Status = WWWState.Starting;
        Login();
      }
      catch(Exception ex)
      {
        Lo.g("www.StartWWWProcess ex", ex);
        OnLogin(false);
      }
    }

    /// <summary>
    /// Returns true when already connected or when ConnectUsingSettings accepts the request, and
    /// false on refusal or an exception. The actual connection result arrives later through
    /// OnJoinedLobby or OnFailedToConnectToPhoton.
    /// </summary>
    protected bool Connect()
    {
      Lo.g("www.Connect");

      try
      {
        Status = WWWState.Connecting;
        this.WWWStatus.text = "Connecting...";
        Lo.g(this.WWWStatus.text);
        Lo.g("www.Connect", "PhotonNetwork.connected=", PhotonNetwork.connected);
        if (PhotonNetwork.connected)
        {
          return true;
        }
        bool b = PhotonNetwork.ConnectUsingSettings(this.Version);
        Lo.g("www.Connect", "PhotonNetwork.ConnectUsingSettings=", b);
        if (b == false)
        {
          return false;
        }
        Lo.g("www.Connect", "returning true", "PhotonNetwork.connected=", PhotonNetwork.connected);
        return true;
      }
      catch(Exception ex)
      {
        Lo.g("www.Connect ex", ex);
        return false;
      }
    }

    /// <summary>
    /// Reaching the lobby sets Status to Lobby and then resumes at most one deferred action, in the
    /// order random join, create dialog, find dialog.
    /// </summary>
    public void OnJoinedLobby()
    {
      this.WWWStatus.text = "OnJoinedLobby Connected.";

      Lo.g("www.OnJoinedLobby PhotonNetwork.insideLobby=", PhotonNetwork.insideLobby);
  
      Lo.g(string.Format("OnJoinedLobby lobby={0} count={1}", PhotonNetwork.lobby, PhotonNetwork.GetRoomList().Length));

      this.Status = WWWState.Lobby;

      if (JoinRandomRoomAfterOnLobby)
      {
        JoinRandomRoomAfterOnLobby = false;
        JoinRandomRoom();
      }
  
      else if (CreateRoomAfterConnect)
      {
        CreateRoomAfterConnect = false;
        Creating = true;
        this.CreateRoomBox.SetActive(true);
      }
      else if (FindRoomAfterConnect)
      {
        FindRoomAfterConnect = false;
        Finding = true;
        this.CreateRoomBox.SetActive(true);
      }
    }

    /// <summary>
    /// Rating-based matchmaking. Outside the lobby, this defers itself: it leaves any room, rejoins
    /// the lobby and runs again from OnJoinedLobby. Inside the lobby, it joins the first known room
    /// named "id, rating" whose rating is within 50 of the player's. If no room is close enough,
    /// PUN picks a random room, and failure ends in OnPhotonRandomJoinFailed. With no known rooms
    /// at all, it creates a public room.
    /// </summary>
    public void JoinRandomRoom()
    {
      Lo.g("www.JoinRandomRoom");

      try
      {
        this.WWWStatus.text = "Joining random game...";
        Lo.g(this.WWWStatus.text);
        Creating = false;
        Finding = false;

        Lo.g("www.PhotonNetwork.insideLobby", PhotonNetwork.insideLobby);
        if (PhotonNetwork.insideLobby == false)
        {
          JoinRandomRoomAfterOnLobby = true;
          PhotonNetwork.LeaveRoom();
          PhotonNetwork.JoinLobby();
        }
        else
        {
          if (this.CurrentKnownRooms.Count > 0)
          {
            foreach (RoomInfo roomInfo in this.CurrentKnownRooms)
            {
              Lo.g(roomInfo.name);
              // Names without exactly one comma are skipped. The part after the comma keeps its
              // leading space, which int.TryParse accepts by default.
              string[] spl = roomInfo.name.Split(',');
              if (spl.Length != 2)
              {
                continue;
              }
              int rating;
              if (int.TryParse(spl[1], out rating))
              {
                // With a rating of 1000, a room named "x, 1040" differs by 40 and is joined; "y,
                // 1060" differs by 60 and is skipped.
                if (Math.Abs(rating - PlayerRating) <= 50)
                {
                  PhotonNetwork.JoinRoom(roomInfo.name);
                  return;
                }
              }
            }

            PhotonNetwork.JoinRandomRoom();
          }
          else
          {
            // Produces a name such as "<new guid>, 1000", which other players' JoinRandomRoom
            // scans can parse and match by rating.
            string name = Guid.NewGuid() + @", " + this.PlayerRating;
            CreateRoom(name, false);
          }
        }
      }
      catch(Exception ex)
      {
        Lo.g("www.JoinRandomRoom ex = ", ex);
      }
    }

    /// <summary>
    /// Rooms hold at most two players and are cleaned up when a player leaves; private rooms are
    /// hidden from the lobby list. A public room that is created gets no message here, and
    /// OnJoinedRoom updates the text later.
    /// </summary>
    protected void CreateRoom(string name, bool privateRoom)
    {
      Lo.g("www.CreateRoom");

      this.WWWStatus.text = "Registering with server...";
      Lo.g(this.WWWStatus.text);
      RoomOptions roomOptions = new RoomOptions()
      {
        cleanupCacheOnLeave = true,
        customRoomPropertiesForLobby = new string[0],
        isOpen = true,
        isVisible = true,
        maxPlayers = 2
      };
      if (privateRoom)
      {
        roomOptions.isVisible = false;
      }
      TypedLobby defaultLobby = null;
      bool created = PhotonNetwork.CreateRoom(name, roomOptions, defaultLobby);
      if (!created)
      {
        if (privateRoom)
        {
          this.WWWStatus.text = "Could not create game " + name + ".  Try a more unique name.";
        }
        else
        {
          this.WWWStatus.text = "Error encountered while trying to join a random game.  Please try again.";
        }
      }
      else
      {
        if (privateRoom)
        {
          this.WWWStatus.text = "Created game " + name + ".  Awaiting opponent...";
        }
      }
    }
  
    /// <summary>
    /// Keeps the latest lobby room list for the next JoinRandomRoom scan.
    /// </summary>
    public void OnReceivedRoomListUpdate()
    {
      Lo.g("www.OnReceivedRoomListUpdate");

      this.WWWStatus.text = "Updated.";
      RoomInfo[] rinfos = PhotonNetwork.GetRoomList();
      Lo.g(string.Format("OnReceivedRoomListUpdate lobby={0} count={1}", PhotonNetwork.lobby, rinfos.Length));

      this.CurrentKnownRooms = rinfos.ToList();
    }

    public void OnPhotonRandomJoinFailed()
    {
      Lo.g("www.OnPhotonRandomJoinFailed");

      this.WWWStatus.text = "Failed to join game. Please try again.";
    }
  
    /// <summary>
    /// Resets the map/colour handshake flags for the new room. A player count of two means an
    /// existing room was joined. The non-master starts the match right away, waiting for the map,
    /// while the master waits for OnPhotonPlayerConnected.
    /// </summary>
    public void OnJoinedRoom()
    {
      Lo.g("www.OnJoinedRoom");
      ColorPicked = false;
      OnReceiveMapReceived = false;

      if (PhotonNetwork.room.playerCount == 2)
      {
        this.WWWStatus.text = "Joined a random game. Good luck!!!";
      }
      else
      {
        this.WWWStatus.text = "Awaiting for an opponent to join the game...";
      }

      Status = WWWState.Ready;

      Lo.g(string.Format("OnJoinedRoom isMasterClient={0} ID={1} room={2}", PhotonNetwork.isMasterClient, PhotonNetwork.player.ID, PhotonNetwork.room));

      if (PhotonNetwork.isMasterClient == false)
      {
        GameOn = true;

        Status = WWWState.MapSelectWait;
        this.WWWStatus.text = "Waiting on opponent to pick map.";

        OnJoinedRoom_IsNotMasterClient();

        Finding = false;
        Creating = false;
      }
    }

    public void OnFailedToConnectToPhoton()
    {
      Lo.g("www.OnFailedToConnectToPhoton");

      this.WWWStatus.text = "Failed to connect to server. Please check your internet connection.";
    }
  
    public void OnPhotonJoinRoomFailed()
    {
      Lo.g("www.OnPhotonJoinRoomFailed");

      this.WWWStatus.text = "Failed to join game.";
    }

    /// <summary>
    /// Only the master client starts the match here, in the MapSelect state; on the other client
    /// this just clears the dialog flags.
    /// </summary>
    public void OnPhotonPlayerConnected()
    {
      Lo.g("www.OnPhotonPlayerConnected0");

      this.WWWStatus.text = "New player connected.";
      Finding = false;
      Creating = false;
      if (PhotonNetwork.isMasterClient)
      {
        GameOn = true;

        Status = WWWState.MapSelect;

        OnPhotonPlayerConnected_IsMasterClient();
      }
    }

    /// <summary>
    /// The leaderboard UI opens from OnGUI rather than from the login callback, and the flag is
    /// cleared so it opens only once per request.
    /// </summary>
    void OnGUI()
    {
      if (this.ShowHighScoreBoard)
      {
        ((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        ShowHighScoreBoard = false;
      }
    }

    /// <summary>
    /// Clears the scoring flag first, so the ShowHighScores call at the end routes OnLogin to the
    /// leaderboard instead of resubmitting. During a match, the score goes to the multiplayer
    /// board. Otherwise ScoreForLevel chooses the board: with ScoreForLevel 1 and a non-empty id in
    /// CKELeaderboardRating1, SettingsVelrevia.Score is reported there. The leaderboard is shown
    /// whether or not anything was reported.
    /// </summary>
    protected void SubmitScoreAfterLogin()
    {
      Lo.g("www.SubmitSocreAfterLogin");
      ForScoring = false;

      GooglePlayGames.PlayGamesPlatform.Activate();
      if (GameOn)
      {
        this.WWWStatus.text = "Sending multiplayer score...";
        Lo.g("www.SubmitSocreAfterLogin",SettingsVelrevia.Score,this.CKELeaderboardRatingWWW);
        ((GooglePlayGames.PlayGamesPlatform)Social.Active).ReportScore(SettingsVelrevia.Score, this.CKELeaderboardRatingWWW, LeaderboardCallback);
      }
      else
      {
        this.WWWStatus.text = "Sending score...";

        switch(ScoreForLevel)
        {
          case -1:
            if (!string.IsNullOrEmpty(this.CKELeaderboardRatingWWW))
            {
              this.WWWStatus.text = "Sending multiplayer score...";
              Lo.g("www.SubmitSocreAfterLogin",SettingsVelrevia.Score,this.CKELeaderboardRatingWWW);
              ((GooglePlayGames.PlayGamesPlatform)Social.Active).ReportScore(SettingsVelrevia.Score, this.CKELeaderboardRatingWWW, LeaderboardCallback);
            }
            break;
          case 0:
            if (!string.IsNullOrEmpty(this.CKELeaderboardRating0))
            {
              ((GooglePlayGames.PlayGamesPlatform)Social.Active).ReportScore(SettingsVelrevia.Score, this.CKELeaderboardRating0, LeaderboardCallback);
              Lo.g("www.SubmitSocreAfterLogin",SettingsVelrevia.Score,this.CKELeaderboardRating0);
            }
            break;
          case 1:
            if (!string.IsNullOrEmpty(this.CKELeaderboardRating1))
            {
              ((GooglePlayGames.PlayGamesPlatform)Social.Active).ReportScore(SettingsVelrevia.Score, this.CKELeaderboardRating1, LeaderboardCallback);
              Lo.g("www.SubmitSocreAfterLogin",SettingsVelrevia.Score,this.CKELeaderboardRating1);
            }
            break;
          case 2:
            if (!string.IsNullOrEmpty(this.CKELeaderboardRating2))
            {
              ((GooglePlayGames.PlayGamesPlatform)Social.Active).ReportScore(SettingsVelrevia.Score, this.CKELeaderboardRating2, LeaderboardCallback);    
              Lo.g("www.SubmitSocreAfterLogin",SettingsVelrevia.Score,this.CKELeaderboardRating2);
            }
            break;
          // An out-of-range level reports nothing, but the leaderboard still opens.
          default:
            break;
        }
      }

      ShowHighScores();
    }

    /// <summary>
    /// Reports the asynchronous submission result; GameOn at callback time decides which success
    /// text appears.
    /// </summary>
    protected void LeaderboardCallback(bool succ)
    {
      Lo.g("www.LeaderboardCallback");
      if (succ)
      {
        if(GameOn)
        {
          this.WWWStatus.text = "Score multiplayer submitted.";
        }
        else
        {
          this.WWWStatus.text = "Score submitted.";
        }
      }
      else
      {
        this.WWWStatus.text = "Error submitting score.";
      }
    }

    /// <summary>
    /// Moves the status text to a fixed position, then logs in with the leaderboard flag set; once
    /// logged in, OnLogin calls ShowHighScoresAfterLogin at once.
    /// </summary>
    public void ShowHighScores()
    {
      Lo.g("www.ShowHighScores");

      WWWStatus.transform.localPosition = new Vector3(0.05f, 0.9f, 0);
      ForShowingHighscore = true;
      Login();
    }

    protected void ShowHighScoresAfterLogin()
    {
      Lo.g("www.ShowHighScoresAfterLogin");

      ForShowingHighscore = false;
      this.WWWStatus.text = "Showing scores...";
      this.ShowHighScoreBoard = true;
    }

    /// <summary>
    /// Ignored outside a match or after GameOver, so an opponent leaving a finished game does not
    /// reset the status or call the hook.
    /// </summary>
    public void OnPhotonPlayerDisconnected()
    {
      Lo.g("www.OnPhotonPlayerDisconnected");

      if (!this.GameOn)
      {
        return;
      }
      if (this.Status == WWWState.GameOver)
      {
        return;
      }
      this.WWWStatus.text = "Player disconnected.";

      Status = WWWState.None;
      this.GameOn = false;

      OnPhotonPlayerDisconnected_Extra();
    }

    /// <summary>
    /// The rating moves by one and is saved at once, so 1000 becomes 1001 after a win. The GameOver
    /// status then blocks disconnect handling and the YourTurn switch in OnReceiveTurn.
    /// </summary>
    public void GameOver(bool won)
    {
      Lo.g("www.GameOver");

      if(won)
      {
        ++PlayerRating;
      }
      else
      {
        --PlayerRating;
      }
      PlayerPrefs.SetInt(CKEPlayerPrefsRating, this.PlayerRating);
      
      this.Status = WWWState.GameOver;

      GameOn = false;
      ColorPicked = false;
      OnReceiveMapReceived = false;
    }

    /// <summary>
    /// Sends only to the other player; the sender does not run OnVictoryTypeChoosen_Extra itself.
    /// </summary>
    public void SendVictoryType(int vicType)
    {
      photonView.RPC("OnVictoryTypeChoosen", PhotonTargets.Others, new object[] { vicType});
    }

    /// <summary>
    /// RPC target invoked by name on the remote peer, so it must keep the name used in
    /// SendVictoryType.
    /// </summary>
    [PunRPC]
    public void OnVictoryTypeChoosen(int vicType)
    {
      Lo.g("www.OnVictoryTypeChoosen", vicType);
      OnVictoryTypeChoosen_Extra(vicType);
    }

    /// <summary>
    /// Local half of the map choice: it runs PostMapChoice_Extra here and OnMapTypeChoosen on the
    /// opponent, and both sides then move on to choosing a colour.
    /// </summary>
    public void PostMapChoice(int mapType)
    {
      Lo.g("www.PostMapChoice");

      GameOn = true;
      this.WWWStatus.text = "Choose color.";

      PostMapChoice_Extra();

      photonView.RPC("OnMapTypeChoosen", PhotonTargets.Others, new object[] { mapType });
    }

    [PunRPC]
    public void OnMapTypeChoosen(int mapType)
    {
      Lo.g("www.OnMapTypeChoosen", mapType);

      GameOn = true;
      this.WWWStatus.text = "Choose color.";
      OnMapTypeChoosen_Extra(mapType);
    }

    /// <summary>
    /// Serializes the subclass's map to XML and delivers it to the opponent's OnReceiveMap.
    /// </summary>
    public void PostColorChoice()
    {
      Lo.g("www.PostColorChoice");

      MapSerializable m = GetMapSerializable();
      String xml = Serializer.SerializeMap(m);

      photonView.RPC("OnReceiveMap", PhotonTargets.Others, new object[] { xml });
    }
 
    /// <summary>
    /// Local half of a two-way handshake: if the map has already arrived, setup continues at once;
    /// otherwise the wait is shown. OnReceiveMap only sets its flag and passes the XML to its hook,
    /// leaving ColorPicked for subclasses to check.
    /// </summary>
    public void SlavePreGettingMapData()
    {
      Lo.g("www.SlavePreGettingMapData");

      ColorPicked = true;
      if (!OnReceiveMapReceived)
      {
        this.WWWStatus.text = "Awaiting Map from other Player.";
      }
      else
      {
        WWWSlavePostGettingMapData();
      }
    }

    [PunRPC]
    public void OnReceiveMap(string xml)
    {
      Lo.g("wwww.OnReceiveMap", xml);

      this.WWWStatus.text = "Syncing map.";
      OnReceiveMapReceived = true;
      OnReceiveMap_Extra(xml);
    }

    /// <summary>
    /// Serializes the subclass's unit and terrain setup, sends it to the opponent's
    /// OnReceiveUnitsAndTerrain and waits for theirs. Any error text is shown in the status line.
    /// </summary>
    public void SendUnitsAndTerrain()
    {
      Lo.g("www.SendUnitsAndTerrain");

      try
      {
        this.WWWStatus.text = "Sending unit placements to opponent.";
        Lo.g("PlayerSetupDone");

        UnitsAndTerrainSerializable uat = SendUnitsAndTerrain_GetUnitsAndTerrainForWWW();

        string xml = Serializer.SerializeUnitsAndTerrain(uat);

        photonView.RPC("OnReceiveUnitsAndTerrain", PhotonTargets.Others, new object[] { xml});
        this.Status = WWWState.WaitingForUnitsAndTerrain;
      }
      catch (Exception ex)
      {
        Lo.g(ex.ToString());
        this.WWWStatus.text = ex.ToString();
      }
    }

    /// <summary>
    /// Deserializes the opponent's setup and passes it to the subclass; failures appear in the
    /// status text rather than propagating.
    /// </summary>
    [PunRPC]
    public void OnReceiveUnitsAndTerrain(string xml)
    {
      Lo.g("www.OnReceiveUnitsAndTerrain", xml);

      try
      {
        this.WWWStatus.text = "Setting up opponent's units.";
        Lo.g("SetupOpposingPlayerUnits");

        UnitsAndTerrainSerializable uat = Serializer.DeserializeUnitsAndTerrain(xml);
        OnReceiveUnitsAndTerrain_LoadUnitsAndTerrain(uat);
      }
      catch (Exception ex)
      {
        Lo.g("SetupOpposingPlayerUnits3");
        Lo.g(ex.ToString());
        this.WWWStatus.text = ex.ToString();
      }
    }

    /// <summary>
    /// Every turn update is sent to the opponent, but only a finished turn hands play over: the
    /// subclass is told, Status becomes WaitingForNextTurn and the text is cleared.
    /// </summary>
    public void SendTurn(Turn turn)
    {
      if(!GameOn) return;

      Lo.g("www.SendTurn", turn);

      try
      {
        this.WWWStatus.text = "Sending turn.";
        Lo.g("SendTurn");
        String xml = Serializer.SerializeTurn(turn);
        photonView.RPC("OnReceiveTurn", PhotonTargets.Others, new object[] { xml});
        if (turn.TurnOver)
        {
          SendTurn_NextOpponentTurn();
          this.Status = WWWState.WaitingForNextTurn;
          this.WWWStatus.text = string.Empty;
        }
      }
      catch(Exception ex)
      {
        Lo.g("SendTurn2");
        Lo.g(ex.ToString());
        this.WWWStatus.text = ex.ToString();
      }
    }

    /// <summary>
    /// Counterpart of SendTurn; the subclass applies the turn before any change of state.
    /// </summary>
    [PunRPC]
    public void OnReceiveTurn(string xml)
    {
      Lo.g("www.OnReceiveTurn");

      try
      {
        this.WWWStatus.text = "Received turn.";
        Turn turn = Serializer.DeserializeTurn(xml);
        Lo.g("www.OnReceiveTurn", turn);

        OnReceiveTurn_WWWReceiveTurn(turn);
        // The receiver takes over only on a finished turn, after the turn's actions have been
        // applied, and not when that turn ended the game.
        if(turn.TurnOver && this.Status != WWWState.GameOver)
        {
          this.Status = WWWState.YourTurn;
          this.WWWStatus.text = this.CKEConstantStringsYourTurn;
        }
      }
      catch(Exception ex)
      {
        Lo.g("ReceiveTurn2");
        Lo.g(ex.ToString());
        this.WWWStatus.text = ex.ToString();
      }
    }
  }

  /// <summary>
  /// Global settings shared through static fields; Score is the value SubmitScoreAfterLogin reports
  /// to every leaderboard.
  /// </summary>
  public static class SettingsVelrevia
  {
    public static bool Sound = true;
    public static bool ShowFighting = true;
    public static bool ShowLog = true;
    public static bool AutoCameraMove = true;
    public static bool Music = true;
    public static bool FirstTime = true;

    private static int _Score = 8000;
    public static int Score
    {
      get
      {
        return _Score;
      }
      set
      {
        _Score = value;
      }
    }
  }
}
