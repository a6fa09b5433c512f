// Stand-in for Unity's UI (UnityEngine.UI) and its ads service (UnityEngine.Advertisements). The
// UI parts only keep their text, size, colour and enabled state. No ad is ever ready unless a
// test's own call to Advertisement.MakeReady says so and picks the result a show hands back.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Behaviour {
        public Color color = Color.white;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Advertisements {
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        static bool ready;
        static ShowResult result;

        /// <summary>The placements shown, "" for the default one (stand-in only).</summary>
        public static readonly List<string> Shown = new List<string>();

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) { }

        public static bool isReady() => ready;
        public static bool isReady(string placementId) => ready;

        public static void Show() => Show("", null);
        public static void Show(string placementId) => Show(placementId, null);

        public static void Show(string placementId, ShowOptions showOptions) {
            if (!ready) return;
            Shown.Add(placementId);
            showOptions?.resultCallback?.Invoke(result);
        }

        /// <summary>Stand-in only, for a test: an ad is ready, and a show ends with this result.</summary>
        public static void MakeReady(ShowResult showResult) {
            ready = true;
            result = showResult;
        }

        internal static void Reset() {
            ready = false;
            Shown.Clear();
        }
    }
}
