/*
 * Connects the Lua Network module to a single lazily created socket client. Outgoing buffers are
 * queued and LateUpdate sends at most one per frame while connected. Incoming event-and-buffer
 * pairs queued through the static AddEvent are dispatched in Update as DispatchMessage commands.
 * Start and Unload are forwarded to Lua functions of the same name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UDP;

namespace LuaFramework
{
    public class NetworkManager : Manager
    {

        RenvoNor.SocketClientSync socket;
        RenvoNor.SocketClientSync Chatsocket;
        static readonly object m_lockObject = new object();
        static Queue<KeyValuePair<int, ByteBuffer>> mEvents = new Queue<KeyValuePair<int, ByteBuffer>>();
        Queue sendQueuedata = new Queue();
        bool is_send_dequeue = false;
        bool is_chatsend_dequeue = true;

        /// <summary>
        /// Created on first access, so any caller of this property, including getClientCount and
        /// OnDestroy, creates a client if none exists.
        /// </summary>
        RenvoNor.SocketClientSync socketClient
        {
            get
            {
                if (socket == null)
                {
                    socket = new RenvoNor.SocketClientSync();
                    socket.tcpType = SocketClient.TcpInterlinkageType.Interlinkage_Farm;
                }
                return socket;
            }
        }

        void Awake()
        {
            Init();
        }

        void LateUpdate()
        {
            // At most one buffer is handled per frame. While disconnected, buffers stay queued
            // unless is_send_dequeue is set, in which case one is discarded each frame.
            if (sendQueuedata.Count > 0)
            {
                if (getClientCount() == 1)
                {
                    socketClient.SendMessage((ByteBuffer)sendQueuedata.Dequeue());
                }
                else
                {
                    if (is_send_dequeue)
                    {                       
                        sendQueuedata.Dequeue();                        
                    }
                }
            }         
        }
        public void setUpdateDequeue(bool _send, bool _chatsend)
        {
            is_send_dequeue = _send;
            is_chatsend_dequeue = _chatsend;
        }
        /// <summary>
        /// The queue is cleared only when _send is true; _chatsend has no effect here.
        /// </summary>
        public void setSendQueueClear(bool _send, bool _chatsend) {
            if (sendQueuedata.Count > 0 & _send)
            {
                sendQueuedata.Clear();
            }
        }

        void Init()
        {
        }

        public void OnInit()
        {
            CallMethod("Start");
        }

        public void Unload()
        {
            CallMethod("Unload");
        }

        public object[] CallMethod(string func, params object[] args)
        {
            return Util.CallMethod("Network", func, args);
        }

        public static void AddEvent(int _event, ByteBuffer data)
        {
            mEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
        }

        void Update()
        {
            if (mEvents.Count > 0)
            {
                // Drains every pending event in arrival order within the same frame.
                while (mEvents.Count > 0)
                {
                    KeyValuePair<int, ByteBuffer> _event = mEvents.Dequeue();
                    facade.SendMessageCommand("DispatchMessage", _event);
                }
            }

            // The socket is ticked only while connected.
            if (socketClient.GetConnect())
                socket.Tick();
        }

        public void SendConnect()
        {
            socketClient.SendConnect(AppConst.SocketAddress, AppConst.SocketPort);
        }
        public void DisConnect()
        {
            if (getClientCount() == 1)
            {
                try
                {
                    socketClient.Close();
                }
                catch (Exception exception)
                {
                    Util.LogWarning("client close = " + exception.Message);
                }
            }
        }
        /// <summary>
        /// Returns 1 when the client is connected and 0 otherwise.
        /// </summary>
        public int getClientCount()
        {
            if (this.socketClient != null && this.socketClient.GetConnect())
            {
                return 1;
            }
            return 0;
        }




        public void SendMessage(ByteBuffer buffer)
        {
            sendQueuedata.Enqueue(buffer);
        }

        void OnDestroy()
        {
            socketClient.OnRemove();
        }
    }
}
