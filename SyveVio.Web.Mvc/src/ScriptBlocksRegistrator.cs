/*
 * Deduplicates named script blocks and either passes each one to a WebForms Page's ClientScript or
 * queues it to be written later. When an HttpContext exists, the name map and the queue come from
 * HttpUtils.GetContextObject under keys built from Name. Registrators with different names
 * therefore keep separate storage. Without a context, the instance fields are used instead.
 * RegisterScriptBlock fills the storage, and RenderScriptBlocks writes the queue and then empties
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

public class ScriptBlocksRegistrator
{
    #region Fields
    private string name;
    #endregion

    #region Properties
    public string Name
    {
        get { return name; }
    }
    public Dictionary<string, string> RegistredScriptBlocks
    {
        get
        {
            if (HttpContext.Current == null)
                return registredScriptBlocks;

            // For Name "Main", the key is "MainRegistredScriptBlocks".
            return HttpUtils.GetContextObject<Dictionary<string, string>>(Name + "RegistredScriptBlocks");
        }
    }
    public List<string> ScriptBlocksForRender
    {
        get
        {
            if (HttpContext.Current == null)
                return scriptBlocksForRender;

            return HttpUtils.GetContextObject<List<string>>(Name + "ScriptBlocksForRender");
        }
    }
    #endregion

    #region Fields
    private Dictionary<string, string> registredScriptBlocks = new Dictionary<string, string>();
    private List<string> scriptBlocksForRender = new List<string>();
    #endregion

    public ScriptBlocksRegistrator(string name)
    {
        this.name = name;
    }

    #region Public Methods
    /// <summary>
    /// The first registration of a name wins, and later script text for that name is ignored. When
    /// a known name is registered again with standard registration and its script is still queued,
    /// the script moves from the queue to the page. The queue is matched by script text, not by
    /// name.
    /// </summary>
    public void RegisterScriptBlock(Page page, string name, string script, bool useStandardRegistration)
    {
        if (!RegistredScriptBlocks.ContainsKey(name))
        {
            RegistredScriptBlocks.Add(name, script);

            if (useStandardRegistration)
                PerformStandardRegistration(page, name, script);
            else
                ScriptBlocksForRender.Add(script);
        }
        else
        if (useStandardRegistration && ScriptBlocksForRender.Contains(script))
        {
            ScriptBlocksForRender.Remove(script);
            PerformStandardRegistration(page, name, script);
        }
    }

    public void RenderScriptBlocks(Page page, HtmlTextWriter writer)
    {
        if (ScriptBlocksForRender.Count > 0)
        {
            writer.Write(GetBlocksHtml(page, ScriptBlocksForRender));
            // Clearing after the write means a second call writes nothing until new blocks are
            // queued.
            ScriptBlocksForRender.Clear();
        }
    }
    #endregion

    #region Helper Methods
    /// <summary>
    /// Blocks are joined in queue order with nothing between them.
    /// </summary>
    protected string GetBlocksHtml(Page page, List<string> blocks)
    {
        string result = string.Empty;

        foreach (string item in blocks)
            result += item;

        return result;
    }

    protected void PerformStandardRegistration(Page page, string name, string script)
    {
        // With no page the block is dropped, yet its name stays registered, so a later call with
        // the same name and standard registration will not queue it.
        if (page == null) return;

        page.ClientScript.RegisterClientScriptBlock(typeof(Page), name, script);
    }
    #endregion
}
