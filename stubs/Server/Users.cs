// Stand-in for the game's account store: the in-memory users shared by the account HTTP endpoints and the game server.
using System;
using System.Collections.Generic;

public class User
{
    public long Id;
    public string Token;
    public string Mobile;
    public string Password;
    public bool Guest;
    public Protocol.PlayerData Data;
    public long LastSeen;       // seconds; the game server's offline reward counts from it
}

public class Users
{
    readonly object _lock = new object();
    readonly Dictionary<long, User> _byId = new Dictionary<long, User>();
    long _nextId = 10000;

    // new id and token, Guest = true
    public User NewGuest()
    {
        lock (_lock)
        {
            User u = Add();
            u.Guest = true;
            return u;
        }
    }

    // new user with id and token
    public User Register(string mobile, string password)
    {
        lock (_lock)
        {
            User u = Add();
            u.Mobile = mobile;
            u.Password = password;
            return u;
        }
    }

    public User ByMobile(string mobile)
    {
        lock (_lock)
        {
            foreach (User u in _byId.Values)
            {
                if (u.Mobile != null && u.Mobile == mobile)
                {
                    return u;
                }
            }
            return null;
        }
    }

    public User ById(long id)
    {
        lock (_lock)
        {
            User u;
            return _byId.TryGetValue(id, out u) ? u : null;
        }
    }

    // issues a fresh token (login)
    public string NewToken(User u)
    {
        lock (_lock)
        {
            u.Token = Guid.NewGuid().ToString("N");
            return u.Token;
        }
    }

    public bool CheckToken(long id, string token)
    {
        lock (_lock)
        {
            User u;
            return !string.IsNullOrEmpty(token) && _byId.TryGetValue(id, out u) && u.Token == token;
        }
    }

    User Add()
    {
        User u = new User { Id = ++_nextId, Token = Guid.NewGuid().ToString("N") };
        _byId[u.Id] = u;
        return u;
    }
}
