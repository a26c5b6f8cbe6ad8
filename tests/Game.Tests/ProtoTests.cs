/*
 * Runs AcceptOrderRequestProto through protobuf-net's Serializer over memory streams and checks
 * the values, the exact bytes of a default message, and that re-serialized input comes back
 * unchanged.
 */
using System.IO;
using lanmetia;
using ProtoBuf;
using Xunit;

public class ProtoTests
{
	static byte[] Write(AcceptOrderRequestProto message)
	{
		MemoryStream stream = new MemoryStream();
		Serializer.Serialize(stream, message);
		return stream.ToArray();
	}

	static AcceptOrderRequestProto Read(byte[] bytes)
	{
		return Serializer.Deserialize<AcceptOrderRequestProto>(new MemoryStream(bytes));
	}

	[Fact]
	public void AcceptOrderRequestRoundTrips()
	{
		// -5000000000 is outside the 32-bit range, so orderId must keep all 64 bits and its sign.
		AcceptOrderRequestProto back = Read(Write(new AcceptOrderRequestProto { orderId = -5000000000L, cardInstId = 7 }));
		Assert.Equal(-5000000000L, back.orderId);
		Assert.Equal(7, back.cardInstId);
	}

	[Fact]
	public void ZeroOrderIdIsWrittenAndZeroCardInstIdLeftOut()
	{
		Assert.Equal(new byte[] { 0x08, 0x00 }, Write(new AcceptOrderRequestProto()));
	}

	[Fact]
	public void UnknownFieldsSurviveARoundTrip()
	{
		byte[] bytes = { 0x08, 0x01, 0x10, 0x02, 0x18, 0x09 };
		// The bytes are compared exactly, so anything Read does not map onto a member must be kept
		// and written back by Write.
		Assert.Equal(bytes, Write(Read(bytes)));
	}
}
