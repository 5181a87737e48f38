using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace AlviNia
{
    /// <summary>The PDF class as its callers see it: the sign-folder events and the members they reach through the interface.</summary>
    [ComVisible(true)]
    public interface iPDF
    {
        /// <summary>
        /// The ref parameter lets a handler replace the folder path it is given.
        /// </summary>
        delegate void SignFolderEventEventHandler(ref string PDFSignFolder);

        delegate void SigningStoppedEventHandler();

        void CloseAll();

        X509Certificate2 GetDefaultCertificateStoredOnTheCard();
    }

    [ComVisible(true)]
    public interface iPDFForms
    {
        int info();
    }

    /// <summary>What COM clients see of RemoteSigner (ClassInterfaceType.None).</summary>
    [ComVisible(true)]
    public interface IRemoteSigner
    {
        /// <summary>
        /// COM clients bind to the member order, so new members go at the end; reordering breaks
        /// compiled clients.
        /// </summary>
        string ServerURL { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string Level { get; set; }
        string MinLevel { get; set; }
        string Reason { get; set; }
        string Location { get; set; }
        string ContactInfo { get; set; }
        int TimeoutSeconds { get; set; }
        int MaxRetries { get; set; }
        string LicenseKey { get; set; }
        /// <summary>
        /// These four have only getters: COM clients read them after a seal and cannot set them.
        /// </summary>
        string EffectiveLevel { get; }
        string RequestedLevel { get; }
        string LevelNote { get; }
        string LastError { get; }
        byte[] SealBytes(byte[] PDFData);
        bool SealFile(string InputPDF, string OutputPDF);
        bool LoadSettings();
        string ProtectPassword(string PlainPassword);
    }

    /// <summary>What COM clients see of WalletSignRequest (ClassInterfaceType.None).</summary>
    [ComVisible(true)]
    public interface IWalletSignRequest
    {
        /// <summary>
        /// A member left out of this interface is invisible to COM clients, since the class exposes
        /// no class interface.
        /// </summary>
        string ServerURL { get; set; }
        string AgentID { get; set; }
        string AgentSecret { get; set; }
        string UserName { get; set; }
        string AccessToken { get; set; }
        string Level { get; set; }
        string Note { get; set; }
        bool SignMyself { get; set; }
        string Appearance { get; set; }
        int TimeoutSeconds { get; set; }
        string LicenseKey { get; set; }
        string RequestID { get; set; }
        /// <summary>
        /// Status through LastError have only getters, so COM clients can read them but not set
        /// them.
        /// </summary>
        string Status { get; }
        string WalletLink { get; }
        string BindingMessage { get; }
        string ApprovalURL { get; }
        string SignersInfo { get; }
        string LastError { get; }
        bool RequestApproval();
        bool WaitForApproval(int MaxSeconds);
        bool AddInvite(string Email);
        void ClearRequest();
        bool AddSignatureField(int Signer, int Page, double X1, double Y1, double X2, double Y2);
        bool CreateRequest(string PDFPath, string Label);
        string RefreshStatus();
        bool DownloadSigned(string OutputPDF);
        bool WaitUntilSigned(string OutputPDF, int MaxSeconds);
        bool Withdraw();
    }
}
