// Stand-in for the Granmonster coin service: its shop button and widget, its exchanges (the
// catalogue, filled by the host) and its events, which are kept in Events and logged.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace granmonster
{
    public class Orientation
    {
        public enum Type { Portrait, LandscapeLeft, LandscapeRight }

        public Orientation(Type type)
        {
        }
    }

    public static class Utility
    {
        public static void DebugLog(string message) { Debug.Log(message); }
    }

    public static class GrancoinShopManager
    {
        public class Exchange
        {
            public string ExchangeKey;
        }

        /// <summary>The service's catalogue of exchanges.</summary>
        public static readonly List<Exchange> Catalogue = new List<Exchange>();
    }

    public static class GranmonsterShopButton
    {
        static Transform widget;
        static Action onOpen, onClose;
        static Action<GrancoinShopManager.Exchange, string> onPurchase;

        public static void Initialize(string gameKey, Orientation orientation, Transform widgetParent, MonoBehaviour owner,
            Action<List<GrancoinShopManager.Exchange>> initializePurchasing,
            Action<GrancoinShopManager.Exchange, string> purchase, Action open, Action close)
        {
            widget = widgetParent;
            onPurchase = purchase;
            onOpen = open;
            onClose = close;
            initializePurchasing(new List<GrancoinShopManager.Exchange>(GrancoinShopManager.Catalogue));
        }

        // Puts the shop button under the parent; clicking it opens the shop with a button per exchange.
        public static void Show(Transform parent, Vector3 position)
        {
            Button button = NewButton("GranmonsterShopButton", parent);
            button.transform.localPosition = position;
            button.onClick.AddListener(Open);
        }

        static void Open()
        {
            onOpen();
            var buttons = new List<GameObject>();
            foreach (GrancoinShopManager.Exchange exchange in GrancoinShopManager.Catalogue)
            {
                Button button = NewButton(exchange.ExchangeKey, widget);
                buttons.Add(button.gameObject);
                button.onClick.AddListener(() =>
                {
                    onPurchase(exchange, Guid.NewGuid().ToString());
                    buttons.ForEach(UnityEngine.Object.Destroy);
                    onClose();
                });
            }
        }

        static Button NewButton(string name, Transform parent)
        {
            var g = new GameObject(name, typeof(RectTransform));
            g.transform.SetParent(parent);
            g.transform.localPosition = new Vector3(0, 0, 0);
            return g.AddComponent<Button>();
        }
    }

    public static class EventManager
    {
        /// <summary>Each event kept: sign key, event key.</summary>
        public static readonly List<(string signKey, string eventKey)> Events = new List<(string, string)>();

        public static bool EventComplete(string signKey, string eventKey) { return Keep("EventComplete", signKey, eventKey); }

        public static bool EventReward(string signKey, string eventKey) { return Keep("EventReward", signKey, eventKey); }

        static bool Keep(string kind, string signKey, string eventKey)
        {
            Events.Add((signKey, eventKey));
            Debug.Log("granmonster " + kind + " " + eventKey);
            return true;
        }
    }
}
