/*
 * Interface for platform dialogs with a title and text, optionally showing a URL.
 */
using System;


namespace ElraLin
{
    interface IDialog
    {
        void Show(String title, String text);
        void ShowURL(String title, String text, String url, bool showAd = false);
    }
}
