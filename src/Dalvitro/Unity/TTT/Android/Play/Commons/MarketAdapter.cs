/*
 * Opens Play Store listings by calling static methods of a Java plugin class. The constructor
 * attaches the thread to the Java VM, creates the plugin object and reads a package name from it.
 * Each open call then hands the plugin both a market URI and a web URL for one package id.
 */
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.Commons
{
    public class MarketAdapter : IPlayMarketAdapter
    {
        public MarketAdapter()
        {
            // Attaches the calling thread to the Java VM so the JNI calls below can run on it.
            AndroidJNI.AttachCurrentThread();
            adapter = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.MarketAdapter");

            tttPackageName = adapter.CallStatic<string>(getPackageName);
            gmsPackageName = "com.google.android.gms";
            marketUrl = "market://details?id=";
            webUrl = "https://play.google.com/store/apps/details?id=";
            Name = "Play Store";
            StoreName = "Play Store";
        }

        public void OpenStore()
        {
            adapter.CallStatic(openMarketPlace, marketUrl + tttPackageName, webUrl + tttPackageName);
        }

        public void OpenStoreForGooglePlayServices()
        {
            adapter.CallStatic(openMarketPlace, marketUrl + gmsPackageName, webUrl + gmsPackageName);
        }

        private const string getPackageName = "GetPackageName";
        private const string openMarketPlace = "OpenMarketPlace";

        public string Name { get; private set; }
        public string StoreName { get; private set; }

        private readonly AndroidJavaObject adapter;
        private readonly string gmsPackageName;
        private readonly string marketUrl;
        private readonly string tttPackageName;
        private readonly string webUrl;
    }
}
