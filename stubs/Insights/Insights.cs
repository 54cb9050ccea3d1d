/*
 * Stand-in for Xamarin.Insights, an analytics service that can't be had here: the members the
 * app calls, sending nothing anywhere. Reports and events are dropped; a time handle only keeps
 * its data.
 */
using System;
using System.Collections.Generic;

namespace Xamarin
{
    public interface ITrackHandle : IDisposable
    {
        IDictionary<string, string> Data { get; }
        void Start();
        void Stop();
    }

    public static class Insights
    {
        public enum Severity
        {
            Warning,
            Error,
            Critical
        }

        public static void Report(Exception exception, string key, string value, Severity warningLevel = Severity.Error)
        {
        }

        public static void Report(Exception exception, IDictionary<string, string> extraData, Severity warningLevel = Severity.Error)
        {
        }

        public static void Track(string trackIdentifier, IDictionary<string, string> table)
        {
        }

        public static void Track(string trackIdentifier, string key, string value)
        {
        }

        public static ITrackHandle TrackTime(string identifier, string key, string value)
        {
            return new TrackHandle(new Dictionary<string, string> { { key, value } });
        }

        class TrackHandle : ITrackHandle
        {
            public TrackHandle(IDictionary<string, string> data)
            {
                Data = data;
            }

            public IDictionary<string, string> Data { get; private set; }

            /// <summary>
            /// This stub records no start time, unlike Xamarin.Insights, whose handle times the
            /// span between Start and Stop.
            /// </summary>
            public void Start()
            {
            }

            public void Stop()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
