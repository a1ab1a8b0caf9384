// Stand-in for the editor's C2Common assembly: argument checks, settings files and the wait cursor,
// written from what src/ calls.
namespace C2Common
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Windows.Forms;

	public static class Ensure
	{
		public static void ParamNotNull(object param, string strName)
		{
			if (param == null)
				throw new ArgumentNullException(strName);
		}

		public static void ParamNotNullOrEmpty(string strParam, string strName)
		{
			if (string.IsNullOrEmpty(strParam))
				throw new ArgumentException("Value cannot be null or empty.", strName);
		}
	}

	/// <summary>
	/// Reads and writes one DataContract XML file below the application-data folder; backslashes in
	/// the relative path are folder separators.
	/// </summary>
	public class SettingsLoaderT<T>
	{
		public T Load(string strRelativePath, bool bAllUsers)
		{
			using (FileStream stream = File.OpenRead(GetFullPath(strRelativePath, bAllUsers)))
			{
				return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
			}
		}

		public void Store(string strRelativePath, T value)
		{
			string strPath = GetFullPath(strRelativePath, false);
			Directory.CreateDirectory(Path.GetDirectoryName(strPath));
			using (FileStream stream = File.Create(strPath))
			{
				new DataContractSerializer(typeof(T)).WriteObject(stream, value);
			}
		}

		private static string GetFullPath(string strRelativePath, bool bAllUsers)
		{
			string strRoot = Environment.GetFolderPath(bAllUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
			return Path.Combine(strRoot, strRelativePath.Replace('\\', Path.DirectorySeparatorChar));
		}
	}

	/// <summary>
	/// Shows the wait cursor until disposed.
	/// </summary>
	public class CWaitCursor : IDisposable
	{
		private readonly Cursor m_previous = Cursor.Current;

		public CWaitCursor()
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = m_previous;
		}
	}
}

namespace C2Common.EnumExtensions
{
	using System;

	[AttributeUsage(AttributeTargets.Field)]
	public class EnumDescriptionAttribute : Attribute
	{
		public EnumDescriptionAttribute(string strDescription)
		{
			Description = strDescription;
		}

		public string Description { get; private set; }
	}

	public static class EnumDescriptionExtensions
	{
		/// <summary>
		/// The member's EnumDescription text, else its name.
		/// </summary>
		public static string ToDescription(this Enum value)
		{
			string strName = value.ToString();
			var field = value.GetType().GetField(strName);
			var attribute = field == null ? null : (EnumDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute));
			return attribute == null ? strName : attribute.Description;
		}
	}
}

namespace Common
{
	using System;

	/// <summary>
	/// Marks a placeholder property that the properties dialog refuses to leave null or empty.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class EditorNotEmptyAttribute : Attribute
	{
	}
}

namespace C2.Interop
{
	using System.Diagnostics;

	/// <summary>
	/// Stand-in for the editor's interop helper: opens a URL with the system's handler.
	/// </summary>
	public static class HyperlinkNavigator
	{
		public static void TryOpen(string strUrl)
		{
			try
			{
				Process.Start(strUrl);
			}
			catch
			{
				// a missing handler is not the caller's problem
			}
		}
	}
}
