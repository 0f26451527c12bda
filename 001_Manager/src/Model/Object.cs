/*
 * Base for model records: a Guid Key, a protobuf deep clone that copies the source's Key, and
 * key-reference hooks defaulting to false.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
	public abstract class Object
	{
		public Guid Key;
		
		public Object DeepClone2()
		{
			Object instance = Serializer.DeepClone<Object>(this);
			instance.Key = this.Key;
			return instance;
		}
		
		public virtual bool Replace(Guid oldKey, Guid newKey)
		{
			return false;
		}
		
		public virtual bool Contains(Guid key)
		{
			return false;
		}
	}
}
