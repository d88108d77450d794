/*
 * Stores arbitrary name/value pairs and, through ISerializable, reads and writes them as the
 * members of a single object rather than as a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Net.Mail;
using System.Web.UI;
using System.ServiceModel.Security;
using System.ServiceModel.Web;

namespace RestService
{
	[Serializable]
	public class JsonDictionary : ISerializable
	{
		Dictionary<string, object> m_entries;
		public JsonDictionary()
		{
			this.m_entries = new Dictionary<string, object>();
		}
		public IEnumerable<KeyValuePair<string, object>> Entries
		{
			get { return this.m_entries; }
		}
		/// <summary>
		/// Each member name found in info becomes a key, and its value is kept as whatever type the
		/// serializer produced.
		/// </summary>
		protected JsonDictionary(SerializationInfo info, StreamingContext context)
		{
			this.m_entries = new Dictionary<string, object>();
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SerializationEntry current = enumerator.Current;
				this.m_entries.Add(current.Name, current.Value);
			}
		}
		/// <summary>
		/// Writes each pair back as a member named by its key.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			foreach (KeyValuePair<string, object> entry in this.m_entries)
			{
				info.AddValue(entry.Key, entry.Value);
			}
		}
	}
}
