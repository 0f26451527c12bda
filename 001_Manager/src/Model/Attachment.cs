namespace Manager.Model
{
    using ProtoBuf;
    using System;

    /// <summary>
    /// Represents an attachment
    /// </summary>
    [ProtoContract]
    public sealed class Attachment : Object
    {
        /// <summary>
        /// Returns the date (this value cannot be null)
        /// </summary>
        [ProtoMember(1)]
        public DateTime Date;

        /// <summary>
        /// Returns the relative or absolute path (this value cannot be null)
        /// </summary>
        [ProtoMember(2)]
        public string Name;

        /// <summary>
        /// Returns the content type (this value cannot be null)
        /// </summary>
        [ProtoMember(3)]
        public string ContentType;

        /// <summary>
        /// Returns the file size
        /// </summary>
        [ProtoMember(4)]
        public int Size;

        /// <summary>
        /// The managed object this attachment belongs to (could be null)
        /// </summary>
        [ProtoMember(6)]
        public Guid? Object;

        /// <summary>
        /// Returns the AES key - used for decrypting the file (this value cannot be null)
        /// </summary>
        [ProtoMember(7)]
        public byte[] AesKey;

        /// <summary>
        /// Returns the AES initialization vector -  used for decrypting the file (this value cannot be null)
        /// </summary>
        [ProtoMember(8)]
        public byte[] AesIV;

        /// <summary>
        /// Contains the reference to the account where the attachment is being stored (defaults to all zeros)
        /// </summary>
        [ProtoMember(9)]
        public Guid Account;

        /// <summary>
        /// Returns the address of the file
        /// </summary>
        [ProtoMember(10)]
        public Guid File;

        /// <summary>
        /// Indicates if the file is local, its set when the file relates to the account of the entity the attachment belongs
        /// </summary>
        [ProtoMember(11)]
        public bool IsLocal;

        /// <summary>
        /// Obsolete
        /// </summary>
        [ProtoMember(5)]
        public string Obsolete_Url;

        /// <summary>
        /// A null Object never equals the key, so an attachment that belongs to no object matches
        /// nothing.
        /// </summary>
        public override bool Contains(Guid key)
        {
            return key == this.Object;
        }
    }
}
