/*
 * A trigger that attaches to any dependency object but adds nothing beyond the base attach and
 * detach steps, and fires no actions itself.
 */
using Microsoft.Phone.Controls;
using System.Windows;
using System.Windows.Interactivity;

namespace Space_Weather_Alerts
{
    public class LoadSplash : TriggerBase<DependencyObject>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
    }
}
