// Stand-in for WMI (System.Management), used where there is no WMI (Linux, Mono).
// It holds only the members that DiskAlarm calls. The objects come from the plain text file
// named by the environment variable DISKALARM_WMI_DATA, read afresh at every Get():
//   [ClassName]        starts a new object of that WMI class
//   Name = value       sets one of its properties
//   # ...              a comment
// Values are typed as the WMI classes declare them (see Typed); VendorSpecific is a list of
// decimal bytes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	/// <summary>
	/// A failed WMI query; here, a data file that cannot be read.
	/// </summary>
	public class ManagementException : SystemException
	{
		public ManagementException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// One WMI object: its properties by name.
	/// </summary>
	public class ManagementObject
	{
		internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		/// <summary>
		/// A property that the data file leaves out is null, as an unset WMI property is.
		/// </summary>
		public object this[string propertyName]
		{
			get
			{
				object value;
				properties.TryGetValue(propertyName, out value);
				return value;
			}
		}
	}

	/// <summary>
	/// The objects that a query found.
	/// </summary>
	public class ManagementObjectCollection : IEnumerable
	{
		internal readonly List<ManagementObject> objects = new List<ManagementObject>();

		public IEnumerator GetEnumerator()
		{
			return objects.GetEnumerator();
		}
	}

	/// <summary>
	/// Runs a "SELECT * FROM ClassName" query against the data file.
	/// </summary>
	public class ManagementObjectSearcher : IDisposable
	{
		private const string DataVariable = "DISKALARM_WMI_DATA";

		private readonly string className;

		public ManagementObjectSearcher(string queryString) : this(@"root\cimv2", queryString)
		{
		}

		public ManagementObjectSearcher(string scope, string queryString)
		{
			string[] words = queryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			className = words[words.Length - 1];
		}

		/// <summary>
		/// The objects of the queried class, read from the data file as it is now.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			string path = Environment.GetEnvironmentVariable(DataVariable);
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch (Exception err)
			{
				throw new ManagementException("cannot read the WMI data file " + DataVariable + "=" + path + ": " + err.Message, err);
			}

			ManagementObjectCollection found = new ManagementObjectCollection();
			ManagementObject current = null;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = new ManagementObject();
					if (String.Equals(line.Substring(1, line.Length - 2).Trim(), className, StringComparison.OrdinalIgnoreCase))
					{
						found.objects.Add(current);
					}
					continue;
				}
				int equals = line.IndexOf('=');
				if (current != null && equals > 0)
				{
					string name = line.Substring(0, equals).Trim();
					current.properties[name] = Typed(name, line.Substring(equals + 1).Trim());
				}
			}
			return found;
		}

		/// <summary>
		/// Types of the properties as WMI declares them: Win32_DiskDrive.Index is uint32,
		/// Win32_DiskDrive.Size uint64, MSStorageDriver_ATAPISmartData.VendorSpecific uint8[];
		/// the others that DiskAlarm reads are strings.
		/// </summary>
		private static object Typed(string name, string text)
		{
			switch (name)
			{
				case "Index":
					return UInt32.Parse(text);
				case "Size":
					return UInt64.Parse(text);
				case "VendorSpecific":
					string[] items = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					byte[] bytes = new byte[items.Length];
					for (int i = 0; i < items.Length; i++)
					{
						bytes[i] = Byte.Parse(items[i]);
					}
					return bytes;
				default:
					return text;
			}
		}

		public void Dispose()
		{
		}
	}
}
