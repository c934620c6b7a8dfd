/*
 * Loads two name-to-URI tables from the URI and URIForAppleReview text resources, splitting each
 * line at its first '=' into name and URI, and builds request URLs from them. GetURI uses the
 * review table whenever MainSystem reports review mode. It returns an empty string for an unknown
 * name and appends any query pairs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class URIResourceLoader
{
    private Dictionary<string, string> _uris = new Dictionary<string, string>();
    private Dictionary<string, string> _urisForAppleReview = new Dictionary<string, string>();

    public URIResourceLoader()
    {
        string json = string.Empty;

        var textAsset = Resources.Load("URI") as TextAsset;
        if (textAsset != null)
        {
            json = textAsset.text;
        }

        if (json != string.Empty)
        {
            _uris = json.Split('\n').Select(s => s.Trim()).Where(s => s != string.Empty).Select(s => s.Split(new [] {'='}, 2)).ToDictionary(a => a[0], a => a[1]);
        }

        var textAssetForAppleReview = Resources.Load("URIForAppleReview") as TextAsset;
        if (textAssetForAppleReview != null)
        {
            _urisForAppleReview = textAssetForAppleReview.text.Split('\n').Select(s => s.Trim()).Where(s => s != string.Empty).Select(s => s.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => a[1]);
        }
    }

    #region public members

    public string GetURI(string name, params KeyValuePair<string, string>[] query)
    {
        string uri;
        // The mode is checked on every call, so a change takes effect without rebuilding the
        // loader.
        if (MainSystem.Instance.IsAppleReviewMode)
        {
            if (!_urisForAppleReview.TryGetValue(name, out uri))
            {
                return string.Empty;
            }
        }
        else
        {
            if (!_uris.TryGetValue(name, out uri))
            {
                return string.Empty;
            }
        }

        if (query != null && query.Length > 0)
        {
            uri += '?';
            // This turns true after the first pair is written, so '&' goes only between pairs:
            // pairs (id, 5) and (p, 2) give the base URI followed by ?id=5&p=2. Keys and values
            // are added unescaped.
            var first = false;
            foreach (var pair in query)
            {
                if (first)
                {
                    uri += '&';
                }

                uri += string.Format("{0}={1}", pair.Key, pair.Value);
                first = true;
            }
        }

        return uri;
    }

    #endregion
}
