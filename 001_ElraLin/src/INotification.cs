/*
 * Interface for creating a platform notification from a title and text.
 */
using System;

namespace ElraLin
{
    interface INotification
    {
        void create(String title, String text);
    }
}
