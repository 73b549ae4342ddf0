/*
 * Builds nested dictionary requests for login, a game step and game selection. Each request goes
 * to the server object taken from GameInstanceManager in Start, and the reply comes back through
 * respDic. Every request carries the player name and password, and the two game requests add a
 * kGame section. The login result sets the authorization flag that gates the other two requests.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetworkManager : MonoBehaviour
{
    private GameInstanceManager gi;
    private FakeServer fs;

    /// <summary>
    /// This starts true, so game step and selection requests are sent even before any login. A
    /// failed RequestOnLogin turns it off, and a later successful login turns it back on.
    /// </summary>
    private bool isAutorized = true;
    // Use this for initialization
    void Awake()
    {

    }

    void Start()
    {
        gi = GameInstanceManager.giInstance;
        // Requests made before Start runs have no server. Every request then returns false.
        fs = gi.GetFakeServer();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool RequestOnLogin(string plName, string plPass, ref Dictionary<string, object> respDic)
    {
        bool respResult = false;

        // respDic is left non-null before the request: a missing dictionary is replaced and an
        // existing one is emptied. On a false return the caller therefore sees no leftover entries
        // from an earlier call.
        if (null == respDic) {
            respDic = new Dictionary<string, object>();
        } else {
            respDic.Clear();
        }

        if (fs != null)
        {
            Dictionary<string, object> reqDic = new Dictionary<string, object>()
            {
                { Predefine.kPackT, Predefine.kReqLogin },
                { Predefine.kPlayer, new Dictionary<string, object>(){
                        { Predefine.kPlayerName, plName },
                        { Predefine.kPlayerPass, plPass },
                    }
                },
            };

            respResult = fs.ReqOnServer(reqDic, ref respDic);

            isAutorized = respResult;
        }
        return respResult;
    }

    public bool RequestGameStep(string gameId, int stepData, string plName, string plPass, ref Dictionary<string, object> respDic)
    {
        bool respResult = false;

        if (null == respDic) {
            respDic = new Dictionary<string, object>();
        } else {
            respDic.Clear();
        }

        // Without authorization or a server, the method returns false with respDic emptied.
        if (isAutorized && fs != null)
        {
            // Numeric values travel as strings, both the step data here and the enum's integer
            // value in RequestOnStartPlayGame. For example, a GAME_T member with value 2 is sent
            // as "2".
            Dictionary<string, object> reqDic = new Dictionary<string, object>()
            {
                { Predefine.kPackT, Predefine.kReqGameStep},
                { Predefine.kPlayer, new Dictionary<string, object>(){
                        { Predefine.kPlayerName, plName },
                        { Predefine.kPlayerPass, plPass },
                    }
                },
                { Predefine.kGame, new Dictionary<string, object>(){
                        { Predefine.kGameSesId, gameId},
                        { Predefine.kGameSesData, stepData.ToString()},
                    }
                },
            };
            respResult = fs.ReqOnServer(reqDic, ref respDic);
        }
        return respResult;
    }

    public bool RequestOnStartPlayGame(Predefine.GAME_T gameT, string plName, string plPass, ref Dictionary<string, object> respDic)
    {
        bool respResult = false;

        if (null == respDic) {
            respDic = new Dictionary<string, object>();
        } else {
            respDic.Clear();
        }

        if (isAutorized && fs != null)
        {
            Dictionary<string, object> reqDic = new Dictionary<string, object>()
            {
                { Predefine.kPackT, Predefine.kReqSelGame},
                { Predefine.kPlayer, new Dictionary<string, object>(){
                        { Predefine.kPlayerName, plName },
                        { Predefine.kPlayerPass, plPass },
                    }
                },
                { Predefine.kGame, new Dictionary<string, object>(){
                        { Predefine.kGameType, ((int)gameT).ToString()},
                    }
                },
            };
            respResult = fs.ReqOnServer(reqDic, ref respDic);
        }
        return respResult;
    }
}
