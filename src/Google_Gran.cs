using UnityEngine.Purchasing;

/// <summary>
/// The store handles shared by inappadd and NoCoinPannel.
/// </summary>
public class Google_Gran
{
    public static IStoreController m_StoreController;
    public static IExtensionProvider m_StoreExtensionProvider;
}
