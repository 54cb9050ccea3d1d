/*
 * Implements ITrackHandle with Start, Stop and Dispose doing nothing and Data always returning
 * null, so code holding it can call the tracking members with no effect.
 */
using System;
using System.Collections.Generic;

using Xamarin;

namespace ValroNor.App.Utils
{
    public class DummyInsights : ITrackHandle
    {
        #region IDisposable implementation

        public void Dispose()
        {
        }

        #endregion

        #region ITrackHandle implementation

        public IDictionary<string, string> Data
        {
            get
            {
                return null;
            }
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        #endregion
    }
}
