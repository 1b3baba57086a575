// Stand-in for the battle report validation service that the runtime debug scene's PanelGenerateReport posts to (the
// address typed into it): a small HTTP server on 127.0.0.1. Written from its caller, not the real service. Each POST
// carries a battle's validation report as the game saves it (a gzip stream of stage records, each a 4-byte
// big-endian length and a battle record); the answer is JSON {"result": true|false, "reason": "..."} read from the
// report received: false with what is wrong when it is not gzip, its records do not end at the stream's end, a
// record is not a battle record or holds no result; else true, with the stages and the battle's outcome. The start
// program runs it in the runtime debug scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using XSangoCommon.Plugin;

namespace ReportServer
{
	public sealed class ReportHttpServer : IDisposable
	{
		HttpListener mListener;

		/// <summary>Serves on 127.0.0.1 at port, or at a free port when that one is taken (or 0).</summary>
		public ReportHttpServer(int port)
		{
			string baseUrl;
			mListener = LoginServer.LoginHttpServer.ListenOnLoopback(port, out baseUrl);
			BaseUrl = baseUrl;
			new Thread(Serve) { IsBackground = true, Name = "ReportHttpServer" }.Start();
		}

		/// <summary>The server's address ("http://127.0.0.1:port/"); any path takes a report.</summary>
		public string BaseUrl { get; private set; }

		void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = mListener.GetContext();
				}
				catch (Exception)
				{
					return; // stopped
				}
				try
				{
					MemoryStream body = new MemoryStream();
					ctx.Request.InputStream.CopyTo(body);
					bool result;
					string reason;
					if (ctx.Request.HttpMethod != "POST")
					{
						result = false;
						reason = "post a report";
					}
					else
						result = Validate(body.ToArray(), out reason);
					byte[] answer = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new Dictionary<string, object> { { "result", result }, { "reason", reason } }));
					ctx.Response.ContentType = "application/json; charset=utf-8";
					ctx.Response.ContentLength64 = answer.Length;
					ctx.Response.OutputStream.Write(answer, 0, answer.Length);
					ctx.Response.Close();
				}
				catch (Exception)
				{
					ctx.Response.Abort();
				}
			}
		}

		static bool Validate(byte[] report, out string reason)
		{
			byte[] data;
			try
			{
				MemoryStream plain = new MemoryStream();
				using (GZipStream unzip = new GZipStream(new MemoryStream(report), CompressionMode.Decompress))
					unzip.CopyTo(plain);
				data = plain.ToArray();
			}
			catch (InvalidDataException)
			{
				reason = "not a gzip stream";
				return false;
			}
			int stages = 0, pos = 0, events = 0;
			bool? won = null;
			while (pos < data.Length)
			{
				if (data.Length - pos < 4)
				{
					reason = "stage records do not end at the stream's end";
					return false;
				}
				int length = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
				pos += 4;
				if (length < 0 || length > data.Length - pos)
				{
					reason = "stage records do not end at the stream's end";
					return false;
				}
				stages++;
				BattleRecordPlayer record;
				try
				{
					record = new BattleRecordPlayer(new TemplateManager(), new MemoryStream(data, pos, length));
				}
				catch (IOException e)
				{
					reason = "stage " + stages + ": " + e.Message;
					return false;
				}
				foreach (BattleRecordPlayer.Entry entry in record.Entries)
				{
					events++;
					if (entry.Message is XSGValidateResultEvent)
						won = ((XSGValidateResultEvent)entry.Message).isWin;
				}
				pos += length;
			}
			if (won == null)
			{
				reason = stages == 0 ? "no stage" : "no result";
				return false;
			}
			reason = stages + " stage(s), " + events + " events, " + (won.Value ? "won" : "lost");
			return true;
		}

		public void Dispose()
		{
			if (mListener != null)
			{
				mListener.Close();
				mListener = null;
			}
		}
	}
}
