/*
 * Holds the settings for connecting to a database server: server name, authentication mode, user
 * name and password, connect type, the two timeouts and the local DB version, each as a plain
 * get/set property with no checks. ShowSettingsDialog hands this same instance to a
 * ConnectionDialog and reports whether the user closed it with OK. Disposing only sets a flag.
 */
using System;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraEditors;

using valdatra;
using DevExpress.Xpo.DB;

internal sealed class ConnectionSettings : IDisposable
{
    /// <summary>
    /// Set on the first ReleaseResources call, so later Dispose calls change nothing.
    /// </summary>
    private Boolean disposedValue;
    private MainApplication m_BaseApplication;

    /// <summary>
    /// Only the application reference is set here. Until a caller or the dialog assigns them, the
    /// strings stay null, the ints stay 0 and the enums stay at their zero value.
    /// </summary>
    public ConnectionSettings(MainApplication BA)
    {
        this.BaseApplication = BA;
    }

    public MainApplication BaseApplication
    {
        get 
        {      
            return m_BaseApplication;
        }
        
        set
        {
            m_BaseApplication = value;
        }
    }      
    
    private string m_ServerName;

    public string ServerName
    {
        get 
        {      
            return m_ServerName;
        }
        
        set
        {
            m_ServerName = value;
        }
    }  
    
    private valdatra.SQLSrvAuthentication m_Authentication;

    public valdatra.SQLSrvAuthentication Authentication
    {
        get 
        {      
            return m_Authentication;
        }
        
        set
        {
            m_Authentication = value;
        }
    }  
    
    private string m_AuthUserName;

    public string AuthUserName
    {
        get 
        {      
            return m_AuthUserName;
        }
        
        set
        {
            m_AuthUserName = value;
        }
    }  
    
    private string m_AuthPwd;

    public string AuthPwd
    {
        get 
        {      
            return m_AuthPwd;
        }
        
        set
        {
            m_AuthPwd = value;
        }
    }  

    private valdatra.ConnectTypeEnum m_ConnectType;

    public valdatra.ConnectTypeEnum ConnectType
    {
        get 
        {      
            return m_ConnectType;
        }
        
        set
        {
            m_ConnectType = value;
        }
    }

    private int m_ConnectionTimeout;

    public int ConnectionTimeout
    {
        get 
        {      
            return m_ConnectionTimeout;
        }
        
        set
        {
            m_ConnectionTimeout = value;
        }
    }

    private int m_CommandTimeout;

    public int CommandTimeout
    {
        get 
        {      
            return m_CommandTimeout;
        }
        
        set
        {
            m_CommandTimeout = value;
        }
    } 
    
    private valdatra.LocalDBVersionType m_LocalDBVersion;

    public valdatra.LocalDBVersionType LocalDBVersion
    {
        get 
        {      
            return m_LocalDBVersion;
        }
        
        set
        {
            m_LocalDBVersion = value;
        }
    }  
    
    /// <summary>
    /// The dialog gets this instance through BaseObject before it is shown, so it works on these
    /// properties directly. Any result other than OK, such as Cancel, gives false, and the using
    /// block disposes the dialog in every case.
    /// </summary>
    public Boolean ShowSettingsDialog()
    {
        Boolean result = false;
        using (ConnectionDialog
          dialog = new ConnectionDialog())
        {
            dialog.BaseObject = this;
            if (dialog.ShowDialog() == DialogResult.OK) 
            {
                result = true;
            }
        }

        return result;
    }
    

    
    public void Dispose()
    {
        this.ReleaseResources(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Only the first call has any effect, and it just sets disposedValue. The disposing flag does
    /// not change what happens.
    /// </summary>
    protected void ReleaseResources(Boolean disposing)
    {
        if(!this.disposedValue)
        {
            this.disposedValue = true;
        }
    }
}
