using Spine.Unity;
using UnityEngine;

namespace Utils
{
    public static class ImageUtils
    {
        /// <summary>
        /// Loads a Spine skeleton and the atlas it draws from out of Resources.
        /// </summary>
        public static SkeletonDataAsset LoadSpineAssetFromResources(string dataPath, string atlasPath)
        {
            var skeletonData = Resources.Load<SkeletonDataAsset>(dataPath);
            skeletonData.atlasAssets = new[] { Resources.Load<AtlasAsset>(atlasPath) };
            return skeletonData;
        }
    }
}
