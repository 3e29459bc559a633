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
        /// Not yet implemented.
        /// </summary>
        public void Detach(IControlModule Ctl)
        {

        }

        /// <summary>
        /// Not yet implemented.
        /// </summary>
        public void Detach(IDisplayModule Dsp)
        {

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
        /// Not implemented yet.
        /// </summary>
        public void Update(IDataPoint Pt)
        {
        
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public IDataPoint Subscribe(IDisplayModule Disp, string ResourcePath)
        {
            return null;
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public void Unsubscribe(IDisplayModule Disp, IDataPoint Pt)
        {
        
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public void Publish(IDataPoint Pt)
        {
        
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public void Unpublish(IDataPoint Pt)
        {
        
        }
    }
}
