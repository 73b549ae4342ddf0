/*
 * Acts as an in-memory server for request and response dictionaries. ReqOnServer reads the packet
 * type, copies it into the response and routes to the login, game-selection or game-step handler.
 * Three dictionaries hold the shared state: each name's password, each session's owner and each
 * session's steps. Calls must come in order: a login registers the name, a game selection with the
 * same name and password opens a session, and game steps then name that session.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's server, kept in the process: it registers players, opens game sessions and
/// records their steps. Every answer echoes the packet type; any refusal returns false.
/// </summary>
public class FakeServer
{
    Dictionary<string, string> mPlayerPass = new Dictionary<string, string>();
    Dictionary<string, string> mSessionOwner = new Dictionary<string, string>();
    Dictionary<string, List<string>> mSessionSteps = new Dictionary<string, List<string>>();

    public bool ReqOnServer(Dictionary<string, object> req, ref Dictionary<string, object> resp)
    {
        // A null resp is replaced, so the caller always gets a dictionary back through ref, even
        // on refusal.
        if (resp == null)
        {
            resp = new Dictionary<string, object>();
        }
        // A null request and a type that is not a string both count as missing.
        string packT = req == null ? null : getString(req, Predefine.kPackT);
        if (packT == null)
        {
            Debug.Log("FakeServer: no packet type");
            return false;
        }
        // The type is echoed before routing, so refused and unknown packets also carry it.
        resp[Predefine.kPackT] = packT;
        if (packT == Predefine.kReqLogin)
        {
            return onLogin(req, resp);
        }
        if (packT == Predefine.kReqSelGame)
        {
            return onSelGame(req, resp);
        }
        if (packT == Predefine.kReqGameStep)
        {
            return onGameStep(req, resp);
        }
        Debug.Log("FakeServer: unknown packet " + packT);
        return false;
    }

    /// <summary>
    /// A new name registers with its password; a known name must bring the same one.
    /// </summary>
    bool onLogin(Dictionary<string, object> req, Dictionary<string, object> resp)
    {
        Dictionary<string, object> player = getDic(req, Predefine.kPlayer);
        string name = player == null ? null : getString(player, Predefine.kPlayerName);
        string pass = player == null ? null : getString(player, Predefine.kPlayerPass);
        // A null or empty name is refused. Only a null password is refused; an empty one is
        // accepted.
        if (string.IsNullOrEmpty(name) || pass == null)
        {
            Debug.Log("FakeServer: login without name or password");
            return false;
        }
        string known;
        // The first login with a name stores its password, and later logins must match it exactly.
        if (mPlayerPass.TryGetValue(name, out known) && known != pass)
        {
            Debug.Log("FakeServer: wrong password for " + name);
            return false;
        }
        mPlayerPass[name] = pass;
        // The response carries only the name, never the password.
        resp[Predefine.kPlayer] = new Dictionary<string, object>() { { Predefine.kPlayerName, name } };
        return true;
    }

    bool onSelGame(Dictionary<string, object> req, Dictionary<string, object> resp)
    {
        string name;
        Dictionary<string, object> game = getDic(req, Predefine.kGame);
        string typeStr = game == null ? null : getString(game, Predefine.kGameType);
        int type;
        // The type arrives as a string and must parse as an int that is a defined GAME_T value.
        if (!checkPlayer(req, out name) || !int.TryParse(typeStr, out type) || !Enum.IsDefined(typeof(Predefine.GAME_T), type))
        {
            Debug.Log("FakeServer: game refused, type " + typeStr);
            return false;
        }
        // Format "N" gives 32 hex digits without hyphens. Owner and step list are created
        // together, so both maps always share their keys.
        string sesId = Guid.NewGuid().ToString("N");
        mSessionOwner[sesId] = name;
        mSessionSteps[sesId] = new List<string>();
        resp[Predefine.kGame] = new Dictionary<string, object>()
        {
            { Predefine.kGameSesId, sesId },
            { Predefine.kGameType, typeStr },
        };
        return true;
    }

    /// <summary>
    /// The step is added to the player's own session, and all of its steps come back.
    /// </summary>
    bool onGameStep(Dictionary<string, object> req, Dictionary<string, object> resp)
    {
        string name;
        Dictionary<string, object> game = getDic(req, Predefine.kGame);
        string sesId = game == null ? null : getString(game, Predefine.kGameSesId);
        string step = game == null ? null : getString(game, Predefine.kGameSesData);
        string owner;
        // A session belongs to the name that opened it, so another registered player using its id
        // is refused.
        if (!checkPlayer(req, out name) || sesId == null || step == null
            || !mSessionOwner.TryGetValue(sesId, out owner) || owner != name)
        {
            Debug.Log("FakeServer: step refused for session " + sesId);
            return false;
        }
        // onSelGame fills this map together with mSessionOwner, so the lookup above ensures this
        // indexer finds the key.
        List<string> steps = mSessionSteps[sesId];
        steps.Add(step);
        resp[Predefine.kGame] = new Dictionary<string, object>()
        {
            { Predefine.kGameSesId, sesId },
            { Predefine.kGameSesData, new List<string>(steps) },
        };
        return true;
    }

    bool checkPlayer(Dictionary<string, object> req, out string name)
    {
        Dictionary<string, object> player = getDic(req, Predefine.kPlayer);
        name = player == null ? null : getString(player, Predefine.kPlayerName);
        string pass = player == null ? null : getString(player, Predefine.kPlayerPass);
        string known;
        // Needs a stored password for the name that equals the given one; a missing password
        // fails.
        return name != null && mPlayerPass.TryGetValue(name, out known) && known == pass;
    }

    static Dictionary<string, object> getDic(Dictionary<string, object> dic, string key)
    {
        object val;
        // A value of another type reads as null, the same as a missing key.
        return dic.TryGetValue(key, out val) ? val as Dictionary<string, object> : null;
    }

    static string getString(Dictionary<string, object> dic, string key)
    {
        object val;
        return dic.TryGetValue(key, out val) ? val as string : null;
    }
}
