using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ALBasicProtocolPack;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// A TCP client of a game server. Every frame on the wire is a 4-byte big-endian length, then that many
	/// bytes. The first frame sent is the login (ALProtocolBuffer: int client type, string user name, string
	/// password, string custom message); the first frame back is its answer (int result, 0 for success, then
	/// string custom message). Every later frame is a message: main order byte, sub order byte, its fields.
	/// The socket runs on worker threads; every event (InitFail, ConnectFail, LoginFail, LoginSuc,
	/// receiveMes, Disconnect) reaches the subclass on the main thread through the task manager.
	/// </summary>
	public abstract class _AALBasicClient : _IALProtocolDealer
	{
		private string _m_sConnectIp;
		private int _m_iPort;
		private int _m_iClientType;
		private string _m_sUserName;
		private string _m_sPassword;
		private string _m_sCustomMsg;

		private int _m_iBufferSize;
		private TcpClient _m_tcpClient;
		private NetworkStream _m_stream;
		private readonly object _m_oSendLock = new object();
		private volatile bool _m_bIsLogin;
		private volatile bool _m_bIsLogout;

		protected _AALBasicClient(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
		{
			_m_sConnectIp = _connectIp;
			_m_iPort = _port;
			_m_iClientType = _clientType;
			_m_sUserName = _userName;
			_m_sPassword = _password;
			_m_sCustomMsg = _customMsg ?? string.Empty;
		}

		public string getConnectIP() { return _m_sConnectIp; }
		public int getConnectPort() { return _m_iPort; }
		public int getClientType() { return _m_iClientType; }
		public string getUserName() { return _m_sUserName; }
		public string getUserPassword() { return _m_sPassword; }

		/// <summary>
		/// Logged in and not yet logged out or disconnected.
		/// </summary>
		public bool isLogin
		{
			get { return _m_bIsLogin; }
		}

		protected abstract void login();

		/// <summary>
		/// Connects and logs in; _bufferSize is the largest frame accepted from the server.
		/// </summary>
		protected void login(int _bufferSize)
		{
			_m_iBufferSize = _bufferSize;
			_m_bIsLogout = false;
			_m_bIsLogin = false;
			// The task manager is made here, on the main thread, before the worker threads post to it.
			ALMonoTaskMgr mgr = ALMonoTaskMgr.instance;
			if (!_onInitConnection())
			{
				_post(InitFail);
				return;
			}
			Thread thread = new Thread(_connectThread);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Closes the connection; no event follows.
		/// </summary>
		public void logout()
		{
			_m_bIsLogout = true;
			_m_bIsLogin = false;
			_close();
			Dispose();
		}

		/// <summary>
		/// Sends a message once logged in; before that (or after) it is dropped with an error.
		/// </summary>
		public void sendMes(_IALProtocolStructure _mes)
		{
			if (null == _mes)
			{
				return;
			}
			if (!_m_bIsLogin)
			{
				Debug.LogErrorFormat("Send {0} while not logged in to {1}:{2}", _mes.GetType().Name, _m_sConnectIp, _m_iPort);
				return;
			}
			ALProtocolBuffer buf = new ALProtocolBuffer();
			buf.putByte(_mes.getMainOrder());
			buf.putByte(_mes.getSubOrder());
			_mes.writePackage(buf);
			if (!_sendFrame(buf.toArray()))
			{
				_onBroken(DisconnectReason.NETWORK_ERROR);
			}
		}

		protected virtual void Dispose()
		{
		}

		protected abstract bool _onInitConnection();
		public abstract void receiveMes(byte[] _mes);
		public abstract void InitFail();
		public abstract void ConnectFail();
		public abstract void LoginFail();
		public abstract void Disconnect(DisconnectReason _reason);
		public abstract void LoginSuc(string _customRetMsg);

		private void _post(Action _action)
		{
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
			{
				if (!_m_bIsLogout)
				{
					_action();
				}
			}));
		}

		private void _connectThread()
		{
			try
			{
				TcpClient client = new TcpClient();
				client.NoDelay = true;
				client.Connect(_m_sConnectIp, _m_iPort);
				_m_tcpClient = client;
				_m_stream = client.GetStream();
				if (_m_bIsLogout)
				{
					_close();
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Connect {0}:{1} fail: {2}", _m_sConnectIp, _m_iPort, e.Message);
				_close();
				_post(ConnectFail);
				return;
			}
			byte[] answer;
			try
			{
				ALProtocolBuffer buf = new ALProtocolBuffer();
				buf.putInt(_m_iClientType);
				buf.putString(_m_sUserName);
				buf.putString(_m_sPassword);
				buf.putString(_m_sCustomMsg);
				if (!_sendFrame(buf.toArray()))
				{
					throw new IOException("send login fail");
				}
				answer = _readFrame();
				if (null == answer)
				{
					throw new IOException("no login answer");
				}
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Login {0}:{1} fail: {2}", _m_sConnectIp, _m_iPort, e.Message);
				_close();
				_post(ConnectFail);
				return;
			}
			ALProtocolBuffer answerBuf = new ALProtocolBuffer(answer, 0, answer.Length);
			int result = answerBuf.getInt();
			string retMsg = answerBuf.remaining > 0 ? answerBuf.getString() : string.Empty;
			if (result != 0)
			{
				_close();
				_post(LoginFail);
				return;
			}
			_m_bIsLogin = true;
			_post(() => LoginSuc(retMsg));
			_readLoop();
		}

		private void _readLoop()
		{
			DisconnectReason reason = DisconnectReason.REMOTE_CLOSED;
			try
			{
				while (!_m_bIsLogout)
				{
					byte[] frame = _readFrame();
					if (null == frame)
					{
						break;
					}
					_post(() => receiveMes(frame));
				}
			}
			catch (InvalidDataException)
			{
				reason = DisconnectReason.MESSAGE_TOO_LARGE;
			}
			catch (Exception)
			{
				reason = DisconnectReason.NETWORK_ERROR;
			}
			_onBroken(reason);
		}

		private void _onBroken(DisconnectReason _reason)
		{
			if (_m_bIsLogout)
			{
				return;
			}
			bool wasLogin = _m_bIsLogin;
			_m_bIsLogin = false;
			_close();
			if (wasLogin)
			{
				_post(() => Disconnect(_reason));
			}
		}

		/// <summary>
		/// One frame's bytes, or null at the end of the stream.
		/// </summary>
		private byte[] _readFrame()
		{
			NetworkStream stream = _m_stream;
			if (null == stream)
			{
				return null;
			}
			byte[] head = new byte[4];
			if (!_readFull(stream, head))
			{
				return null;
			}
			int len = BinaryPrimitives.ReadInt32BigEndian(head);
			if (len < 0 || len > _m_iBufferSize)
			{
				throw new InvalidDataException("frame of " + len + " bytes");
			}
			byte[] body = new byte[len];
			if (!_readFull(stream, body))
			{
				return null;
			}
			return body;
		}

		private static bool _readFull(NetworkStream _stream, byte[] _buf)
		{
			int done = 0;
			while (done < _buf.Length)
			{
				int read = _stream.Read(_buf, done, _buf.Length - done);
				if (read <= 0)
				{
					return false;
				}
				done += read;
			}
			return true;
		}

		private bool _sendFrame(byte[] _body)
		{
			NetworkStream stream = _m_stream;
			if (null == stream)
			{
				return false;
			}
			try
			{
				byte[] frame = new byte[_body.Length + 4];
				BinaryPrimitives.WriteInt32BigEndian(frame, _body.Length);
				Buffer.BlockCopy(_body, 0, frame, 4, _body.Length);
				lock (_m_oSendLock)
				{
					stream.Write(frame, 0, frame.Length);
				}
				return true;
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Send to {0}:{1} fail: {2}", _m_sConnectIp, _m_iPort, e.Message);
				return false;
			}
		}

		private void _close()
		{
			try
			{
				if (null != _m_stream)
				{
					_m_stream.Close();
				}
				if (null != _m_tcpClient)
				{
					_m_tcpClient.Close();
				}
			}
			catch (Exception)
			{
			}
			_m_stream = null;
			_m_tcpClient = null;
		}
	}
}
