// Stand-in for a phone's display: what the current activity shows, as text.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>
    /// Lays the current screen out as lines: the activity and its title, each visible view with an
    /// id or a text (id name, type, text, hint), the rows of each list through its adapter, and
    /// the open dialog.
    /// </summary>
    static class Screen
    {
        /// <summary>The views on the screen: visible, under visible parents, not in a closed drawer.</summary>
        public static IEnumerable<View> Shown(Activity activity)
        {
            return activity?.Content == null ? Enumerable.Empty<View>() : Shown(activity.Content);
        }

        public static IEnumerable<View> Shown(View view)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return view;
            if (view is ViewGroup group)
            {
                foreach (var child in group.Shown.SelectMany(Shown))
                {
                    yield return child;
                }
            }
        }

        public static void Render(Device device, AppHost host, StringBuilder text)
        {
            var activity = device.Current;
            if (activity == null)
            {
                text.AppendLine("(the app is not running)");
                return;
            }
            var title = Title(activity, host);
            text.AppendLine(activity.GetType().Name + (string.IsNullOrEmpty(title) ? "" : " \"" + title + "\""));
            foreach (var view in Shown(activity))
            {
                var line = Describe(view, host);
                if (line != null)
                {
                    text.AppendLine("  " + line);
                }
                if (view is AbsListView list && list.Adapter != null)
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        text.AppendLine("    " + i + ": " + string.Join(" | ", Texts(list.Row(i))));
                    }
                }
            }
            var notifications = host.Notifications.ToList();
            if (notifications.Count > 0)
            {
                text.AppendLine("notifications:");
                for (var i = 0; i < notifications.Count; i++)
                {
                    text.AppendLine("  " + i + ": " + (notifications[i].Notification.Channel != null ? "[" + notifications[i].Notification.Channel + "] " : "") + notifications[i].Notification);
                }
            }
            if (device.Dialog is AlertDialog dialog)
            {
                var time = dialog is TimePickerDialog picker ? picker.Hour.ToString("00") + ":" + picker.Minute.ToString("00") : null;
                text.AppendLine("dialog " + dialog.GetType().Name + ": " + string.Join(" ", new[] { dialog.Title, dialog.Message, time }.Where(t => !string.IsNullOrEmpty(t))));
                var choices = (dialog.Items ?? new string[0]).Concat(dialog.Buttons.Select(b => "[" + b.Text + "]")).ToList();
                for (var i = 0; i < choices.Count; i++)
                {
                    text.AppendLine("  " + i + ": " + choices[i]);
                }
            }
            else if (device.Dialog?.View != null)
            {
                text.AppendLine("dialog:");
                foreach (var view in Shown(device.Dialog.View))
                {
                    var line = Describe(view, host);
                    if (line != null)
                    {
                        text.AppendLine("  " + line);
                    }
                }
            }
        }

        /// <summary>What the app set through GetCustomTitle, else the [Activity] label.</summary>
        static string Title(Activity activity, AppHost host)
        {
            var custom = activity.GetType().GetMethod("GetCustomTitle", BindingFlags.Public | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
            return custom?.Invoke(activity, null) as string ?? host.Activities[activity.GetType()].Label;
        }

        static string Describe(View view, AppHost host)
        {
            var id = view.Id != -1 ? host.Table.Name("Id", view.Id) ?? "#" + view.Id : null;
            var line = (id ?? "-") + " " + view.GetType().Name;
            if (view is TextView textView)
            {
                if (id == null && string.IsNullOrEmpty(textView.Text))
                {
                    return null;
                }
                line += " \"" + textView.Text + "\"";
                if (!string.IsNullOrEmpty(textView.Hint))
                {
                    line += " hint=\"" + textView.Hint + "\"";
                }
            }
            else if (id == null)
            {
                return null;
            }
            if (view is Android.Webkit.WebView web)
            {
                line += " \"" + web.Text + "\"" + string.Concat(web.Links.Select(l => " [link \"" + l.Text + "\" " + l.Href + "]"));
            }
            if (view is Android.Gms.Maps.MapSurface map)
            {
                line += " " + map.Map;
            }
            if (view is Spinner spinner && spinner.Adapter != null && spinner.SelectedItemPosition < spinner.Count)
            {
                line += " \"" + string.Join(" | ", Texts(spinner.Row(spinner.SelectedItemPosition))) + "\"";
            }
            if (view is CompoundButton compound && compound.Checked)
            {
                line += " (checked)";
            }
            if (view is ImageView image && image.Image != null)
            {
                line += " [" + image.Image + "]";
            }
            if (!view.Enabled)
            {
                line += " (disabled)";
            }
            return line;
        }

        static IEnumerable<string> Texts(View row)
        {
            return Shown(row).OfType<TextView>().Where(t => !string.IsNullOrEmpty(t.Text)).Select(t => t.Text);
        }
    }
}
