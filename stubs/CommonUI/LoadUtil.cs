// Stand-in for the maker's Unity asset-bundle loading settings (CommonUnity3D.MFUnity.LoadUtil): where bundles come
// from (MPQ file systems or files) and the root path bundle names are under. UnityDriver reads bundles with them.
namespace CommonUnity3D.MFUnity.LoadUtil
{
	public static class MFUnityAssetBundleLoader
	{
		public enum MFUnityLoadType
		{
			MPQ = 0,
			File = 1,
		}

		public static MFUnityLoadType LoadType { get; private set; }

		public static void SetLoadType(MFUnityLoadType type) { LoadType = type; }
	}

	public static class MFUnityABLoadAdapter
	{
		/// <summary>Root path asset-bundle names are given under (e.g. "/StreamingAssets/Android").</summary>
		public static string LoadRootPath { get; private set; }

		public static void SetLoadRootPath(string path) { LoadRootPath = path; }
	}
}
