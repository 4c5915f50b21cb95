/// <summary>
/// Encodes short arrays to bytes and decodes bytes back, both under a band mode.
/// </summary>
public interface ICodec
{
    byte[] Encode(short[] data, BandMode bandMode);
    short[] Decode(byte[] data, BandMode bandMode);
}
