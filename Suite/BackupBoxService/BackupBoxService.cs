using System;
using System.Collections.Generic;

namespace BackupBoxService
{
    public partial class BackupBoxServiceWinService : System.ServiceProcess.ServiceBase
    {
        /// <summary>
        /// Disposed by ReleaseResources only when it is non-null at disposal time.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Worker thread created and started in OnStart; it runs ServiceMain, which calls DoRunSer.
        /// </summary>
        protected System.Threading.Thread m_thread;

        /// <summary>
        /// Created unsignaled in OnStart; ServiceMain waits on it before each non-retry run, so
        /// setting it makes the loop exit instead of calling DoRunSer.
        /// </summary>
        protected System.Threading.ManualResetEvent m_shutdownEvent;

        private unsafe void ReleaseResources()
        {
            // Releases the shared Module1.g_pLSOwner, not a per-instance pointer.
            // ProjectInstaller.ReleaseResources releases the same global, and whichever disposes
            // first clears it so the other skips ReleaseLSObjRef.
            if (Module1.g_pLSOwner != default(TLSOwner *))
            {
                Module1.ReleaseLSObjRef(Module1.g_pLSOwner);
            }

            Module1.g_pLSOwner = default(TLSOwner *);
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.ServiceName = "BackupBoxServiceWinService";
        }

        /// <summary>
        /// Turns any exception from InitializeComponent into a false result. The attribute also
        /// lets the bare catch see corrupted-state exceptions, which it would otherwise not
        /// receive.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public bool LSInitializeComponent()
        {
            bool result;
            result = true;
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                result = false;
            }

            return result;
        }

        protected override void OnStart(string[] args)
        {
            // The event must exist before the thread starts, because ServiceMain calls WaitOne on
            // it at once; swapping these steps would give the worker a null field.
            this.m_shutdownEvent = new System.Threading.ManualResetEvent(false);
            // Running ServiceMain on its own thread lets OnStart return promptly to the service
            // control manager while the 10 s wait and DoRunSer happen in the background.
            this.m_thread = new System.Threading.Thread(this.ServiceMain);
            this.m_thread.Start();
        }

        protected override void OnStop()
        {
            // Only clears Module1.g_sbSerRun. m_shutdownEvent is never set, so stopping the worker
            // depends on how DoRunSer reacts to this flag.
            if (Module1.g_sbSerRun)
            {
                Module1.g_sbSerRun = false;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void ServiceMain()
        {
            bool stop;
            stop = false;
            bool failed = false;
            // One successful DoRunSer ends the loop. A throwing run is retried until one succeeds.
            // For example, a first run that throws waits 10 s, fails, sleeps 500 ms, then runs
            // again at once, with no second 10 s wait.
            while (true)
            {
                if (!failed)
                {
                    // Waits up to 10000 ms (10 s) for the shutdown event before each run; a set
                    // event ends the loop without running. After a failure this wait is skipped,
                    // so the retry follows only the 500 passed to Module1.LSM_SleepMilliSeconds.
                    stop = this.m_shutdownEvent.WaitOne(10000, true);
                    if (stop)
                    {
                        break;
                    }
                }

                try
                {
                    this.DoRunSer(false, false);
                    stop = true;
                    failed = false;
                }
                catch
                {
                    // Setting failed makes the next pass skip the shutdown wait, and clearing stop
                    // keeps the loop going.
                    failed = true;
                    stop = false;
                }

                if (stop)
                {
                    break;
                }

                // Reached only after DoRunSer threw, because success sets stop and breaks first.
                Module1.LSM_SleepMilliSeconds(500);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on explicit disposal. The finalizer path (false) leaves
            // the shared pointer and components alone.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    // In finally, so the base class is disposed even when ReleaseResources throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

}

public class ServiceSelfInstaller
{
    public ServiceSelfInstaller()
    {
    }
}

namespace BackupBoxService
{
    /// <summary>
    /// RunInstaller(true) lets installation tools such as InstallUtil discover this class and run
    /// its Installers collection.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.Container components;

        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;

        private System.ServiceProcess.ServiceInstaller serviceInstaller;

        private unsafe void ReleaseResources()
        {
            if (Module1.g_pLSOwner != default(TLSOwner *))
            {
                Module1.ReleaseLSObjRef(Module1.g_pLSOwner);
            }

            Module1.g_pLSOwner = default(TLSOwner *);
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// ServiceName must equal the name set in BackupBoxServiceWinService.InitializeComponent,
        /// so that the installed entry matches the running service. LocalSystem needs no
        /// credentials, which is why Username and Password are null.
        /// </summary>
        private void InitializeComponent()
        {
            System.Configuration.Install.Installer[] installers = null;
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            this.serviceInstaller.Description = "Backup-Box";
            this.serviceInstaller.DisplayName = "BackupBoxService";
            this.serviceInstaller.ServiceName = "BackupBoxServiceWinService";
            this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            installers = new System.Configuration.Install.Installer[2];
            installers[0] = this.serviceProcessInstaller;
            installers[1] = this.serviceInstaller;
            this.Installers.AddRange(installers);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public bool LSInitializeComponent()
        {
            bool result;
            result = true;
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                result = false;
            }

            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

}

namespace ModuleSupport
{
    /// <summary>
    /// Holds EventHandlers pushed by AddHandler and runs them when the domain unloads or the
    /// process exits. Stack enumeration is last-in-first-out, so handlers A then B run as B then A.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// One static lock guards both pushes and the unload walk, so no handler is added while the
        /// stack is being enumerated.
        /// </summary>
        private static object @lock;

        internal static ModuleUninitializer _ModuleUninitializer;

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                System.Threading.Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate now so it can run inside the constrained region at unload
                // without preparing its code then.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is assigned before the singleton, so it exists whenever any code can reach
            // _ModuleUninitializer and call AddHandler.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            System.EventHandler handler;
            handler = new System.EventHandler(this.SingletonDomainUnload);
            // Subscribing one handler to both events covers the default domain, which raises
            // ProcessExit, and other domains, which raise DomainUnload.
            System.AppDomain.CurrentDomain.DomainUnload += handler;
            System.AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            System.Collections.IEnumerator enumerator;
            System.IDisposable disposable;
            bool lockTaken;
            lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                System.Threading.Monitor.Enter(@lock, ref lockTaken);
                enumerator = this.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((System.EventHandler)enumerator.Current)(source, arguments);
                    }
                }
                finally
                {
                    disposable = enumerator as System.IDisposable;

                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }
    }

}

namespace ModuleSupport
{
    [System.Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {
        /// <summary>
        /// This serialization constructor, with the Serializable attribute, lets the exception be
        /// rebuilt after crossing a serialization boundary.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }

    }

}
