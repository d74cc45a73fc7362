/*
 * Saves backup jobs to an XML file and loads them back, using one element name for both jobs and
 * their folders. Write turns each job's native ANSI strings into a node holding the name and job
 * type, with source and target folders as child nodes. Read reverses this, building each job
 * through Module1.NewBackupJob. The element and attribute names are fields set by the constructor
 * and cleared on Dispose, so Read and Write must run before disposal.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The job file: one node a job (text: its name, tag: its type) with its
/// source and target folders as two child nodes (tag "source" and "target").
/// </summary>
public class TBackupXML: System.IDisposable
{
    public unsafe TLSErrHandler* m_pLSErrHandler;
    public unsafe TLSOwner* m_pLSOwner;
    public string m_XmlNodeTag;
    public string m_XmlNodeTextAtt;
    public string m_XmlNodeTagAtt;
    public string m_XmlNodeIndexAtt;

    public unsafe TBackupXML(TLSOwner* pLSOwner)
    {
        // The owner reference locked here is released once, in ReleaseResources.
        this.m_pLSOwner = Module1.LockLSObjRef(pLSOwner);
        this.m_XmlNodeTag = "node";
        this.m_XmlNodeTextAtt = "text";
        this.m_XmlNodeTagAtt = "tag";
        this.m_XmlNodeIndexAtt = "index";
    }

    public void Write(System.Collections.Generic.IEnumerable<BackupBoxServicex64.TBackupJob> jobs, string fileName)
    {
        var root = new System.Xml.Linq.XElement("BackupBox");
        foreach (var job in jobs)
        {
            // A zero name pointer becomes an empty text attribute, so the attribute is always
            // written.
            root.Add(new System.Xml.Linq.XElement(this.m_XmlNodeTag,
                new System.Xml.Linq.XAttribute(this.m_XmlNodeTextAtt, Marshal.PtrToStringAnsi(job.pName) ?? ""),
                new System.Xml.Linq.XAttribute(this.m_XmlNodeTagAtt, job.dwJobType),
                this.Folder(job.pSrcDir, "source"),
                this.Folder(job.pTrgDir, "target")));
        }
        root.Save(fileName);
    }

    private System.Xml.Linq.XElement Folder(IntPtr pDir, string tag)
    {
        return new System.Xml.Linq.XElement(this.m_XmlNodeTag,
            new System.Xml.Linq.XAttribute(this.m_XmlNodeTextAtt, Marshal.PtrToStringAnsi(pDir) ?? ""),
            new System.Xml.Linq.XAttribute(this.m_XmlNodeTagAtt, tag));
    }

    /// <summary>The jobs of the file, each with its native strings.</summary>
    public System.Collections.Generic.List<BackupBoxServicex64.TBackupJob> Read(string fileName)
    {
        var jobs = new System.Collections.Generic.List<BackupBoxServicex64.TBackupJob>();
        // Only direct children with the node name count as jobs, because the folder nodes sit one
        // level deeper.
        foreach (var node in System.Xml.Linq.XElement.Load(fileName).Elements(this.m_XmlNodeTag))
        {
            // Takes the first child whose tag matches, such as "source". A missing folder node or
            // text attribute yields an empty string.
            string Dir(string tag) => (string)System.Linq.Enumerable.FirstOrDefault(node.Elements(this.m_XmlNodeTag), n => (string)n.Attribute(this.m_XmlNodeTagAtt) == tag)?.Attribute(this.m_XmlNodeTextAtt) ?? "";
            // The cast to uint throws if a job lacks its tag attribute, while a missing text
            // attribute passes a null name.
            jobs.Add(Module1.NewBackupJob((string)node.Attribute(this.m_XmlNodeTextAtt), (uint)node.Attribute(this.m_XmlNodeTagAtt), Dir("source"), Dir("target")));
        }
        return jobs;
    }

    private unsafe void ReleaseResources()
    {
        this.m_XmlNodeTag = null;
        this.m_XmlNodeTextAtt = null;
        this.m_XmlNodeTagAtt = null;
        this.m_XmlNodeIndexAtt = null;
        if (this.m_pLSOwner != null)
        {
            Module1.ReleaseLSObjRef(this.m_pLSOwner);
        }
        // Nulling the pointer makes a repeated Dispose skip the release instead of passing the same owner
        // to it twice.
        this.m_pLSOwner = null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
