// Stand-in for the licence server's client (a host that cannot be had here): only the members
// that LicenceManager and ActivationForm call. It makes no network call and refuses every licence:
// nothing loads or registers, every key and unlock code is rejected, no date or setting passes.
using System;

/// <summary>Client of the licence server for one product. This stand-in holds no licence.</summary>
public class LicenceClient
{
    private readonly string productName;
    private readonly string productVersion;
    private readonly string webAddress;
    private readonly string emailAddress;
    private readonly bool onlineActivation;
    private readonly string activationCode;
    private string accountId = string.Empty;
    private string accountKey = string.Empty;

    public LicenceClient(int productId, int productLine, string productName, string productVersion, string webAddress, string emailAddress, string parameters, bool onlineActivation, string activationCode)
    {
        this.productName = productName;
        this.productVersion = productVersion;
        this.webAddress = webAddress;
        this.emailAddress = emailAddress;
        this.onlineActivation = onlineActivation;
        this.activationCode = activationCode;
    }

    public void SetSilentMode(bool silent) { }
    public void SetAllowReactivation(bool allow) { }

    /// <summary>Loads the stored licence: none is ever found valid.</summary>
    public bool LoadLicence(bool showFormWhenUnregistered) { return false; }

    /// <summary>Registers a licence with the server: always refused.</summary>
    public bool RegisterLicence(bool hasLicenceNumber) { return false; }

    public string GetLicenceNumber() { return string.Empty; }
    public string GetRegUserName() { return string.Empty; }
    public string GetAddCode() { return string.Empty; }
    public DateTime GetExpirationDate() { return DateTime.MinValue; }
    public int GetNumberOfLicenses() { return 0; }
    public bool IsPremium() { return false; }
    public bool IsProfi() { return false; }
    public bool IsSubscription() { return false; }
    public bool IsTrial() { return false; }
    public int GetLicenceStatus() { return 0; }
    public bool IsActivationCodeChanged() { return false; }
    public string GetActivationCode() { return activationCode; }

    // Members that ActivationForm calls under these names.

    /// <summary>Product name shown in the activation form.</summary>
    public string lva() { return productName; }
    /// <summary>Product version shown in the activation form.</summary>
    public string lvb() { return productVersion; }
    /// <summary>E-mail address of the licence seller.</summary>
    public string lvc() { return emailAddress; }
    /// <summary>Web address of the licence seller.</summary>
    public string lvd() { return webAddress; }
    /// <summary>Days left of the licence: none.</summary>
    public int luu() { return 0; }
    /// <summary>Whether online activation is offered.</summary>
    public bool bbf() { return onlineActivation; }
    /// <summary>Whether only online activation is allowed (hides the manual activation).</summary>
    public bool bbg() { return false; }
    /// <summary>Whether the page switch is hidden.</summary>
    public bool bbh() { return false; }
    /// <summary>Whether an unlock code is asked for besides the key.</summary>
    public bool bbe() { return true; }
    /// <summary>Account key of the online activation.</summary>
    public string lvf() { return accountKey; }
    public void luj(string value) { accountKey = value; }
    /// <summary>Account id of the online activation.</summary>
    public string lvg() { return accountId; }
    public void lul(string value) { accountId = value; }

    /// <summary>
    /// Activates with a licensee name, a key in four parts and an unlock code: 0 activated, -1 wrong
    /// key, else an error. Every key is wrong here.
    /// </summary>
    public int bas(string licensee, string keyPart1, string keyPart2, string keyPart3, string keyPart4, string unlockCode) { return -1; }
}
