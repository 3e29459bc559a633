using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace QCA
{
    /// <summary>
    /// Object responsible for managing implementation of QCF applications.
    /// </summary>
    /// <remarks>
    /// Maintains all resource lists (such as connected display- and control-modules)
    /// as well as managing data-flow from sources to subscribers.
    /// </remarks>
    public class Supervisor
    {
        /// <summary>
        /// Maximum cardinality permitted for instantiations of any a specific module class.
        /// </summary>
        protected const uint LIMIT_ID = 1000;
        
        /// <summary>
        /// Identifier prefix applied to all loaded Control-Modules
        /// </summary>
        protected const string PREFIX_CONTROLLER = "CTL";

        /// <summary>
        /// Identifier prefix applied to all loaded Display-Modules
        /// </summary>
        protected const string PREFIX_DISPLAY = "DSP";

        /// <summary>
        /// Dictionary of currently loaded plugins.
        /// </summary>
        protected Dictionary<string, IModule> m_Resources;

        /// <summary>
        /// Subscription table.
        /// </summary>
        /// <remarks>
        /// This is a co-relation table of all data consumers ( Key ) against all subscribed
        /// data sources ( Values ).  Must be Mutex protected.
        /// </remarks>
        protected Intersection<string, string> m_Subscriptions;

        /// <summary>
        /// Published data points, by DataPath.  Mutex protected like the subscription table.
        /// </summary>
        protected Dictionary<string, IDataPoint> m_Published;

        /// <summary>
        /// Resource access lock.
        /// </summary>
        protected Mutex m_ResourceLock;

        /// <summary>
        /// Implementation of all attach operations.
        /// </summary>
        /// <param name="prefix">Identifier prefix</param>
        /// <param name="mod">Module to register.</param>
        /// <returns>True if registration is permitted and proceeded normally, else False.</returns>
        protected bool m_Attach(string prefix, IModule mod)
        {
            string U = string.Empty;
            bool s = false;

            m_ResourceLock.WaitOne();

            // IDs are tried in ascending order, so a new module takes the lowest free number, e.g.
            // with CTL000 and CTL002 present the next control module becomes CTL001. Once all 1000
            // IDs for a prefix are taken the loop ends and the call returns false.
            for (uint j = 0; j < LIMIT_ID; j++)
            {
                // The "000" format pads to three digits, giving IDs from e.g. DSP000 up to DSP999,
                // which stays within LIMIT_ID.
                U = string.Format("{0}{1}", prefix, j.ToString("000"));

                if (!m_Resources.ContainsKey(U))
                {
                    // ResourceID and Manager are assigned before the dictionary insert, all while
                    // the lock is held, so no other caller can claim the same ID.
                    mod.ResourceID = U;
                    mod.Manager = this;
                    m_Resources.Add(mod.ResourceID, mod);

                    s = true;
                    break;
                }
            }

            // This release is reached only if nothing above throws, for example when mod is null.
            m_ResourceLock.ReleaseMutex();

            return s;
        }

        protected string[] m_EnumByClass(string prefix)
        {
            List<string> L = new List<string>();

            m_ResourceLock.WaitOne();

            foreach (string k in m_Resources.Keys)
            {
                // The match is by prefix alone, so the result holds only IDs of one module class;
                // the order follows the dictionary's enumeration, not the numbering.
                if (k.StartsWith(prefix))
                {
                    L.Add(k);
                }
            }

            m_ResourceLock.ReleaseMutex();

            return L.ToArray();
        }

        /// <summary>
        /// The mutex starts unowned, so the first WaitOne call from any thread takes it at once.
        /// </summary>
        public Supervisor()
        {
            m_ResourceLock = new Mutex(false);
            m_Resources = new Dictionary<string, IModule>();
            m_Subscriptions = new Intersection<string, string>();
            m_Published = new Dictionary<string, IDataPoint>();
        }

        /// <summary>
        /// Implementation of all detach operations: frees the module's ID.
        /// </summary>
        protected void m_Detach(IModule mod)
        {
            m_ResourceLock.WaitOne();

            if (m_Resources.Remove(mod.ResourceID))
            {
                // A display's subscriptions go with it.
                foreach (string path in m_Subscriptions.GetBList(mod.ResourceID))
                {
                    m_Subscriptions.Diverge(mod.ResourceID, path);
                }
            }

            m_ResourceLock.ReleaseMutex();
        }

        /// <summary>
        /// Identifies all instantiated Display-Modules.
        /// </summary>
        public string[] GetActiveDisplayIDs()
        {
            return m_EnumByClass(PREFIX_DISPLAY);
        }

        /// <summary>
        /// Identifies all instantiated Control-Modules.
        /// </summary>
        public string[] GetActiveControllerIDs()
        {
            return m_EnumByClass(PREFIX_CONTROLLER);
        }

        /// <summary>
        /// Register unique module-ID.
        /// </summary>
        /// <param name="Ctl">Control-Module to register.</param>
        public bool Attach(IControlModule Ctl)
        {
            return m_Attach(PREFIX_CONTROLLER, Ctl);
        }

        /// <summary>
        /// Register unique module-ID.
        /// </summary>
        /// <param name="Dsp">Display-Module to register.</param>
        public bool Attach(IDisplayModule Dsp)
        {
            return m_Attach(PREFIX_DISPLAY, Dsp);
        }

        /// <summary>
        /// Unregister a Control-Module; its ID is free for the next Attach.
        /// </summary>
        public void Detach(IControlModule Ctl)
        {
            m_Detach(Ctl);
        }

        /// <summary>
        /// Unregister a Display-Module and drop its subscriptions; its ID is free for the next Attach.
        /// </summary>
        public void Detach(IDisplayModule Dsp)
        {
            m_Detach(Dsp);
        }

        /// <summary>
        /// Lookup an activated Control-Module by module-id.
        /// </summary>
        public IControlModule GetController(string id)
        {
            IControlModule R = null;

            // An ID without the controller prefix returns null before the lock is taken; a null id
            // throws here.
            if (!id.StartsWith(PREFIX_CONTROLLER))
            {
                return null;
            }

            m_ResourceLock.WaitOne();

            if (m_Resources.ContainsKey(id))
            {
                // The prefix check above keeps this cast to entries registered through the
                // control-module Attach overload.
                R = (IControlModule)m_Resources[id];
            }

            m_ResourceLock.ReleaseMutex();

            return R;
        }

        /// <summary>
        /// Lookup an activated Display-Module by module-id.
        /// </summary>
        public IDisplayModule GetDisplay(string id)
        {
            IDisplayModule R = null;

            // An ID without the display prefix returns null without locking; a null id throws
            // here.
            if (!id.StartsWith(PREFIX_DISPLAY))
            {
                return null;
            }

            m_ResourceLock.WaitOne();

            if (m_Resources.ContainsKey(id))
            {
                // Only IDs carrying the display prefix reach this cast, which matches entries
                // registered as display modules.
                R = (IDisplayModule)m_Resources[id];
            }

            m_ResourceLock.ReleaseMutex();

            return R;
        }

        /// <summary>
        /// Hand a data point to every display subscribed to its DataPath.
        /// </summary>
        public void Update(IDataPoint Pt)
        {
            m_ResourceLock.WaitOne();
            string[] ids = m_Subscriptions.GetAList(Pt.DataPath);
            m_ResourceLock.ReleaseMutex();

            // The displays are called outside the lock, so one may subscribe or detach in turn.
            foreach (string id in ids)
            {
                IDisplayModule D = GetDisplay(id);
                if (D != null)
                {
                    D.UpdateData(Pt);
                }
            }
        }

        /// <summary>
        /// Subscribe a display to the point published under ResourcePath.
        /// </summary>
        /// <returns>The point, or null if nothing is published under that path.</returns>
        public IDataPoint Subscribe(IDisplayModule Disp, string ResourcePath)
        {
            IDataPoint Pt = null;

            m_ResourceLock.WaitOne();
            if (m_Published.TryGetValue(ResourcePath, out Pt))
            {
                m_Subscriptions.Intersect(Disp.ResourceID, ResourcePath);
            }
            m_ResourceLock.ReleaseMutex();

            return Pt;
        }

        /// <summary>
        /// End a display's subscription to a data point.
        /// </summary>
        public void Unsubscribe(IDisplayModule Disp, IDataPoint Pt)
        {
            m_ResourceLock.WaitOne();
            m_Subscriptions.Diverge(Disp.ResourceID, Pt.DataPath);
            m_ResourceLock.ReleaseMutex();
        }

        /// <summary>
        /// Make a data point available to subscribers under its DataPath.
        /// </summary>
        public void Publish(IDataPoint Pt)
        {
            m_ResourceLock.WaitOne();
            m_Published[Pt.DataPath] = Pt;
            m_ResourceLock.ReleaseMutex();
        }

        /// <summary>
        /// Withdraw a data point, together with every subscription to its DataPath.
        /// </summary>
        public void Unpublish(IDataPoint Pt)
        {
            m_ResourceLock.WaitOne();
            m_Published.Remove(Pt.DataPath);
            foreach (string id in m_Subscriptions.GetAList(Pt.DataPath))
            {
                m_Subscriptions.Diverge(id, Pt.DataPath);
            }
            m_ResourceLock.ReleaseMutex();
        }
    }
}
