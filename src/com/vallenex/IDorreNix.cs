/*
 * Declares the IDorreNix contract: NK-prefixed operations that take strings or fill a buffer and
 * return int codes, plus read-only M-prefixed properties for sizes, versions, save path and
 * service key.
 */
namespace com.vallenex
{
	public interface IDorreNix
	{
		int NKClose();

		int NKGets(out byte[] buff, int size, out string fileName);

		int NKInit(string sid);

		int NKRTOpen(string dataSpec, string key);

		int NKSetSavePath(string savePath);

		int NKSetServiceKey(string serviceKey);

		string MCurrentFileTimestamp { get; }

		int MCurrentReadFileSize { get; }

		string MDorreNixVersion { get; }

		string MDorreNixLastVersion { get; }

		string MSavePath { get; }

		string MServiceKey { get; }

		int MTotalReadFileSize { get; }

	}
}
