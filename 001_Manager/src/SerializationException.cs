using System;

namespace Manager
{
	/// <summary>
	/// An exception non-protocol buffer serialized classes.
	/// </summary>
	[Serializable]
	public sealed class SerializationException : Exception
	{
		/// <summary>
		/// Parameterless form leaves the message to the base Exception default.
		/// </summary>
		public SerializationException()
		{

		}

		public SerializationException(string message) : base(message)
		{

		}
	}
}
