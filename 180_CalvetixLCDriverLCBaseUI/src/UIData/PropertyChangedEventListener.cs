/*
 * Ties a PropertyChanged handler to a source: the listener subscribes in its constructor and
 * unsubscribes on Dispose. The static manager holds registered listeners, keeping them and their
 * handlers referenced until DisposeAllListner disposes each one and empties the list.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class PropertyChangedEventListener : IDisposable
    {
        System.ComponentModel.INotifyPropertyChanged Source;
        System.ComponentModel.PropertyChangedEventHandler Handler;
        public PropertyChangedEventListener(System.ComponentModel.INotifyPropertyChanged source, System.ComponentModel.PropertyChangedEventHandler handler)
        {
            Source = source;
            Handler = handler;
            // A null source throws here, before the listener is usable.
            Source.PropertyChanged += Handler;
        }
        public void Dispose()
        {
            if (Source != null && Handler != null)
            {
                Source.PropertyChanged -= Handler;
            }
        }
    }

    public static class PropertyChangedEventListenerManager
    {
        static List<PropertyChangedEventListener> _listeners = new List<PropertyChangedEventListener>();

        public static void AddListener(PropertyChangedEventListener listener)
        {
            _listeners.Add(listener);
        }

        public static void RemoveListener(PropertyChangedEventListener listener)
        {
            // Removal only drops the reference; it does not dispose, so the handler stays attached
            // to its source.
            _listeners.Remove(listener);
        }

        public static void DisposeAllListner()
        {
            _listeners.ForEach(listner => listner.Dispose());
            _listeners.Clear();
        }
    }
}
