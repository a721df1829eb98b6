// A replacement, written for this project, of an outside WPF helper library that MainWindow
// imports as Hardcodet.Wpf.Util; it holds only the member the window calls.
using System.Collections.Generic;
using System.Windows;

namespace Hardcodet.Wpf.Util
{
    public static class TreeHelper
    {
        /// <summary>
        /// Returns every descendant of type T. It walks the logical tree, which holds the content
        /// of every tab, shown or not.
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject source) where T : DependencyObject
        {
            foreach (object child in LogicalTreeHelper.GetChildren(source))
            {
                DependencyObject node = child as DependencyObject;
                if (node == null)
                {
                    continue;
                }

                if (node is T)
                {
                    yield return (T)node;
                }

                foreach (T descendant in node.FindChildren<T>())
                {
                    yield return descendant;
                }
            }
        }
    }
}
