// Stand-in for the SqliteUnity plug-in (SqliteConnection, SqliteCommand, SqliteDataReader) that
// StaticDatabase reads the config database through. A connection is opened on a plain file path;
// the work is handed on to Microsoft.Data.Sqlite. StaticDatabase disposes a command while still reading
// its rows, so a command disposed with a reader open is disposed when that reader closes.
using System;

namespace SqliteUnity
{
	public class SqliteConnection : IDisposable
	{
		private readonly Microsoft.Data.Sqlite.SqliteConnection connection;

		public SqliteConnection(string path)
		{
			Microsoft.Data.Sqlite.SqliteConnectionStringBuilder builder = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder();
			builder.DataSource = path;
			connection = new Microsoft.Data.Sqlite.SqliteConnection(builder.ToString());
		}

		public void Open()
		{
			connection.Open();
		}

		public void Close()
		{
			connection.Close();
		}

		public SqliteCommand CreateCommand()
		{
			return new SqliteCommand(connection.CreateCommand());
		}

		public void Dispose()
		{
			connection.Dispose();
		}
	}

	public class SqliteCommand : IDisposable
	{
		private readonly Microsoft.Data.Sqlite.SqliteCommand command;
		private SqliteDataReader openReader;
		private bool disposeWhenDone;

		internal SqliteCommand(Microsoft.Data.Sqlite.SqliteCommand command)
		{
			this.command = command;
		}

		public string CommandText
		{
			get { return command.CommandText; }
			set { command.CommandText = value; }
		}

		public SqliteDataReader ExecuteReader()
		{
			openReader = new SqliteDataReader(this, command.ExecuteReader());
			return openReader;
		}

		public void Dispose()
		{
			if (openReader != null)
			{
				disposeWhenDone = true;
				return;
			}
			command.Dispose();
		}

		internal void ReaderClosed(SqliteDataReader reader)
		{
			if (openReader != reader)
			{
				return;
			}
			openReader = null;
			if (disposeWhenDone)
			{
				command.Dispose();
			}
		}
	}

	public class SqliteDataReader : IDisposable
	{
		private readonly SqliteCommand command;
		private readonly Microsoft.Data.Sqlite.SqliteDataReader reader;

		internal SqliteDataReader(SqliteCommand command, Microsoft.Data.Sqlite.SqliteDataReader reader)
		{
			this.command = command;
			this.reader = reader;
		}

		public int FieldCount
		{
			get { return reader.FieldCount; }
		}

		public bool Read()
		{
			return reader.Read();
		}

		public string GetName(int i)
		{
			return reader.GetName(i);
		}

		public object GetValue(int i)
		{
			return reader.GetValue(i);
		}

		public string GetString(int i)
		{
			return reader.GetString(i);
		}

		public int GetInt32(int i)
		{
			return reader.GetInt32(i);
		}

		public long GetInt64(int i)
		{
			return reader.GetInt64(i);
		}

		public double GetDouble(int i)
		{
			return reader.GetDouble(i);
		}

		public void Close()
		{
			reader.Close();
			command.ReaderClosed(this);
		}

		public void Dispose()
		{
			reader.Dispose();
			command.ReaderClosed(this);
		}
	}
}
