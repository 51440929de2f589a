/*
 * Carries socket.io traffic. Connect builds the client, registers its handlers, connects in the
 * background and starts the heartbeat. Socket callbacks only set a flag or queue an envelope under
 * the lock on received; Update handles them on the main thread, raising OnSocketOpenCustomCall
 * once per connect and OnSocketResponse for each envelope in arrival order. SendData chains each
 * emit after the one before, so requests go out in call order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

// The socket.io transport: each SendData envelope goes out as event "req", each server envelope comes in as event "res"
// and is handed on from Update, on the main thread.
public class SocketHandler : MonoBehaviour
{
    public static SocketHandler Inst;

    public static event Action OnSocketOpenCustomCall;
    public static event Action<JSONObject> OnSocketResponse;

    public SocketState _socketState = SocketState.Closed;
    public bool isPongReceived;
    public float HeartBeat_Time = 5f;

    SocketIOClient.SocketIO socket;
    /// <summary>
    /// Its lock also guards opened and the sending chain.
    /// </summary>
    readonly Queue<JSONObject> received = new Queue<JSONObject>();
    bool opened;
    Task sending = Task.CompletedTask;

    void Awake()
    {
        Inst = this;
        DontDestroyOnLoad(gameObject);
    }

    public void Connect()
    {
        socket = new SocketIOClient.SocketIO(new Uri(Casino_Config.Inst.ServerUrl), new SocketIOClient.SocketIOOptions { Transport = SocketIOClient.Common.TransportProtocol.WebSocket });
        // Only a flag is set here; Update raises the open event on the main thread.
        socket.OnConnected += (sender, e) => { lock (received) opened = true; };
        socket.On("res", ctx =>
        {
            // The first argument of "res" is taken as raw JSON text into a JSONObject.
            JSONObject envelope = new JSONObject(ctx.GetValue<JsonElement>(0).GetRawText());
            lock (received) received.Enqueue(envelope);
            return Task.CompletedTask;
        });
        socket.ConnectAsync().ContinueWith(t => { if (t.IsFaulted) Debug.Log("Socket connect failed: " + t.Exception.GetBaseException().Message); });
        // The first beat comes one interval after connecting, then one every HeartBeat_Time
        // seconds, 5 by default.
        InvokeRepeating("HeartBeat", HeartBeat_Time, HeartBeat_Time);
    }

    public void SendData(JSONObject data)
    {
        // Invalid JSON makes this parse throw before anything is queued.
        JsonElement envelope = JsonDocument.Parse(data.ToString()).RootElement;
        // ContinueWith runs even after a faulted emit, and Unwrap makes the chain wait for the
        // emit itself, so a failed send does not stop later ones.
        lock (received)
            sending = sending.ContinueWith(t => socket.EmitAsync("req", new object[] { envelope })).Unwrap();
    }

    void HeartBeat()
    {
        // A beat counts as missed only while Running. The flag is cleared before every beat, so
        // unless it is set true again before the next beat, the state drops to Closed.
        if (!isPongReceived && _socketState == SocketState.Running)
        {
            Debug.Log("Heartbeat missed: the socket is not answering");
            _socketState = SocketState.Closed;
        }
        isPongReceived = false;
        JSONObject hb = new JSONObject();
        hb.AddField("en", "hb");
        SendData(hb);
    }

    void Update()
    {
        bool open;
        lock (received)
        {
            open = opened;
            // Resetting the flag makes the open handling run once for each connected event.
            opened = false;
        }
        if (open)
        {
            _socketState = SocketState.Running;
            isPongReceived = true;
            if (OnSocketOpenCustomCall != null)
                OnSocketOpenCustomCall();
        }
        while (true)
        {
            JSONObject envelope;
            lock (received)
            {
                if (received.Count == 0)
                    break;
                envelope = received.Dequeue();
            }
            // The lock is released before handlers run, so socket callbacks are never held up by
            // them.
            if (OnSocketResponse != null)
                OnSocketResponse(envelope);
        }
    }

    void OnDestroy()
    {
        // Only the open event is cleared here; the disconnect runs in the background, and the
        // client is disposed after it.
        OnSocketOpenCustomCall = null;
        if (socket != null)
            socket.DisconnectAsync().ContinueWith(t => socket.Dispose());
    }
}
