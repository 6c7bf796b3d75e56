/*
 * Wraps a WebView2 control and loads a page into it once its browser engine is ready. Any failure
 * is reported in an error message box that shows the address, the exception message and the stack
 * trace.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace LanneVio.Core
{ 
    public class WebLoader
    {
        private WebView2 _wv;

        public WebLoader() 
        {
            _wv = new WebView2();
        }

        public WebLoader(WebView2 wv) 
        { 
            _wv = wv;
        }
        
            public  async Task InitializeWebView(string url)
        {
            try
            {
                // A null browser folder means the installed WebView2 runtime is used, and the
                // system temp folder holds the user data.
                var webViewEnv = await CoreWebView2Environment.CreateAsync(null, Path.GetTempPath());
                // This must finish before CoreWebView2 is used, since that property is null until
                // the engine is initialised.
                await _wv.EnsureCoreWebView2Async(webViewEnv);
                _wv.CoreWebView2.Navigate(url);
            }
            catch (Exception e)
            {
                UiUtility.ShowMessageBoxError("Error", "Could not load website", url + Environment.NewLine + Environment.NewLine + e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace);
            }

        }

    }
}
