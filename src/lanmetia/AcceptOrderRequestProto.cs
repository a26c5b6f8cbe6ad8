/*
 * Protobuf-net message carrying a required 64-bit order id as field 1 and an optional card
 * instance id as field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[Serializable, ProtoContract(Name=@"AcceptOrderRequestProto")]
	public class AcceptOrderRequestProto : IExtensible
	{
		
		
		private long _orderId;
		private int _cardInstId = (int)default(int);
		private IExtension extensionObject;
		
		
		public AcceptOrderRequestProto() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"orderId", DataFormat = DataFormat.TwosComplement)]
		public long orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		/// <summary>
		/// With DefaultValue 0, a zero card id is not written, so readers see 0 whether it was sent
		/// as zero or left out.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"cardInstId", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
		public int cardInstId
		{
			get { return _cardInstId; }
			set { _cardInstId = value; }
		}
		#region IExtensible Members
		/// <summary>
		/// Holds unrecognised fields; the store is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
