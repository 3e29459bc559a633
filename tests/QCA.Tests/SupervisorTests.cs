/*
 * Exercises Supervisor's registry and publish/subscribe routing with minimal stub modules.
 * Displays and controls attach to receive ResourceIDs, points are published by their DataPath, and
 * displays subscribe by path. Update delivers a point only to displays subscribed to it while it
 * is published; unsubscribe, unpublish and detach each stop delivery.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace QCA.Tests
{
    public class SupervisorTests
    {
        class Display : IDisplayModule
        {
            /// <summary>
            /// Records every point Update delivers, so the test can check routing.
            /// </summary>
            public readonly List<IDataPoint> Seen = new List<IDataPoint>();
            public string ResourceID { get; set; }
            public Supervisor Manager { get; set; }
            public void UpdateData(IDataPoint Pt) { Seen.Add(Pt); }
        }

        class Control : IControlModule
        {
            public string ResourceID { get; set; }
            public Supervisor Manager { get; set; }
        }

        class Point : IDataPoint
        {
            public string DataPath { get; set; }
            public string DataID { get { return "imon"; } }
            public string ModuleID { get { return "CTL000"; } }
            public double Data { get; set; }
            public string DataString { get { return Data.ToString(); } }
            public string Format { get { return "{0:N4}"; } }
            public string Units { get { return "A"; } }
            public DateTime LastUpdated { get { return DateTime.Now; } }
        }

        [Fact]
        public void APublishedPointReachesOnlyItsSubscribersAndDetachFreesTheId()
        {
            var sup = new Supervisor();
            Display a = new Display(), b = new Display();
            var ctl = new Control();
            Assert.True(sup.Attach(a) && sup.Attach(b) && sup.Attach(ctl));
            // IDs are numbered per kind: displays get DSP000 and DSP001, and the control gets
            // CTL000.
            Assert.Equal(new[] { "DSP000", "DSP001", "CTL000" }, new[] { a.ResourceID, b.ResourceID, ctl.ResourceID });
            Assert.Same(ctl, sup.GetController("CTL000"));
            Assert.Same(b, sup.GetDisplay("DSP001"));
            // A controller ID finds no display, so lookups are kept per kind.
            Assert.Null(sup.GetDisplay("CTL000"));

            var pt = new Point { DataPath = "CTL000/imon" };
            // Subscribing before the point is published returns null.
            Assert.Null(sup.Subscribe(a, pt.DataPath));
            sup.Publish(pt);
            Assert.Same(pt, sup.Subscribe(a, pt.DataPath));
            sup.Update(pt);
            Assert.Equal(new[] { pt }, a.Seen);
            Assert.Empty(b.Seen);

            sup.Unsubscribe(a, pt);
            sup.Update(pt);
            Assert.Single(a.Seen);

            sup.Subscribe(a, pt.DataPath);
            sup.Unpublish(pt);
            sup.Update(pt);
            Assert.Single(a.Seen);

            sup.Publish(pt);
            sup.Subscribe(a, pt.DataPath);
            sup.Detach(a);
            sup.Update(pt);
            Assert.Single(a.Seen);
            // Detaching frees DSP000, and the next attach reuses it.
            Assert.Null(sup.GetDisplay("DSP000"));
            Assert.Equal(new[] { "DSP001" }, sup.GetActiveDisplayIDs());

            var c = new Display();
            sup.Attach(c);
            Assert.Equal("DSP000", c.ResourceID);
            sup.Update(pt);
            // The new display holding the reused ID has no subscription, so it receives nothing.
            Assert.Empty(c.Seen);

            // Detaching the only control leaves no controller IDs.
            sup.Detach(ctl);
            Assert.Empty(sup.GetActiveControllerIDs());
        }
    }
}
