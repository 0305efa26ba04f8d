/*
 * Reads a loaded custom native template ad: its template id, its asset names, and text or image
 * bytes looked up by asset key. It also reports clicks on a named asset and records impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        // Performs the click action defined for this native template's specified
        // asset type.
        void PerformClick(string assetName);

        // Records the native ad impression.
        void RecordImpression();
    }
}
