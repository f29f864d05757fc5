/*
 * Setting this attached index on a ListView scrolls the list to the item at that position whenever
 * the value changes. Bad indexes are caught and written to debug output instead of being thrown to
 * the caller.
 */
using System;
using System.Diagnostics;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    /// <summary>
    /// 重写 ListView 中的滚动到项。解决ListView中滚动越界的问题。。。
    /// </summary>
   public class ListViewScrollToProperties : DependencyObject
    {
       /// <summary>
       /// ScrollToIndexProperty
       /// </summary>
       public static readonly DependencyProperty ScrollToIndexProperty =
           DependencyProperty.RegisterAttached("ScrollToIndex", typeof(int), typeof(ListViewScrollToProperties),
               new PropertyMetadata(0, OnScrollToIndexChanged));


       /// <summary>
       /// 获取滚动到的项的索引
       /// </summary>
       /// <param name="dependencyObject"></param>
       /// <returns></returns>
       public static int GetScrollToIndex(DependencyObject dependencyObject)
       {
           return (int)dependencyObject.GetValue(ScrollToIndexProperty);
       }

       /// <summary>
       /// 设置要滚动到项的索引
       /// </summary>
       /// <param name="dependencyObject"></param>
       /// <param name="scrollToIndex"></param>
       public static void SetScrollToIndex(DependencyObject dependencyObject, int scrollToIndex)
       {
           dependencyObject.SetValue(ScrollToIndexProperty, scrollToIndex);
       }
       private static void OnScrollToIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
       {
           // A new value of 1 is skipped entirely and never scrolls.
           if ((int)e.NewValue != 1)
           {
               ListView listview = (ListView)d;
               if (listview != null)
               {
                   // An empty list is skipped before any indexing takes place.
                   if (listview.Items.Count > 0)
                   {
                       try
                       {
                           // A negative index or one past the end throws here and is caught below,
                           // so that scroll is simply dropped.
                           var item = listview.Items[int.Parse((e.NewValue).ToString())];
                           if (item != null)
                           {
                               // Forces a layout pass first so the list's measurements are current
                               // when ScrollIntoView runs.
                               listview.UpdateLayout();
                               listview.ScrollIntoView(item);
                           }
                       }
                       catch (Exception ex)
                       {
                           Debug.WriteLine(ex.Message);
                       }
                   }
               }
           }
       }
    }
}
