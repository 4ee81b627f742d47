/*
 * Runs in-app purchases through Unity IAP, and calls a Lua-side PlayerModel to show and hide a
 * loading overlay around each store step. A caller passes a comma-separated list of product
 * suffixes and a purchase id to InitializePurchasing. The first call registers those products,
 * starts store initialization and keeps the id, so OnInitialized can start that purchase once the
 * controller arrives. Later calls go straight to buying. ProcessPurchase hands the receipt payload
 * to PlayerModel for server checking, and the store controller and extension provider are static,
 * so every instance shares them.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;
using LuaFramework;

public class PurchaseRenvoNorManager : MonoBehaviour, IStoreListener
{
    private string ShopProductItems = "";
    private static PurchaseRenvoNorManager instance;
    public static PurchaseRenvoNorManager Instance { get => instance; set => instance = value; }
    //存放支付的相关信息
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    private IAppleExtensions m_AppleExtensions;
    /// <summary>
    /// Purchase id queued while initialization is pending; OnInitialized buys it when it is above
    /// zero and then resets it to 0, so 0 means nothing is queued.
    /// </summary>
    private int buy_id = 0;

    /// <summary>
    /// Set only in OnInitialized and cleared in Awake, so a newly awakened component runs
    /// initialization again even when the static controller already exists.
    /// </summary>
    private bool is_initbuyItems = false;
    private bool m_IsGooglePlayStoreSelected;

    void Awake()
    {
        Instance = this;
        is_initbuyItems = false;
    }

    private void Update()
    {
    }

    public void InitializePurchasing(string _items, int _buyid)
    {
        // Fast path: the store is ready for this instance, so the purchase starts without
        // rebuilding the product catalog.
        if (IsInitialized() && is_initbuyItems) //已经初始化
        {
            BuyProductStr(_buyid);

            return;
        }

        // Configuration errors thrown here hide the overlay in the catch; failures reported later
        // by the store arrive in OnInitializeFailed instead.
        try
        {
            //开启锁屏
            Util.CallMethod("PlayerModel", "setShowHttpLoad");
            buy_id = _buyid;
            ShopProductItems = _items;

            //添加支付数据
            //创建支付模块.
            var module = StandardPurchasingModule.Instance();
            module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
            //创建配置
            var builder = UnityEngine.Purchasing.ConfigurationBuilder.Instance(module);

            builder.Configure<IMicrosoftConfiguration>().useMockBillingSystem = false;
            //添加产品 根据传进来的产品数组组装起来的.
            string[] sArray = _items.Split(',');
            for (int i = 0; i < sArray.Length; i++)
            {
                if (!string.IsNullOrEmpty(sArray[i]))
                {
                    // Maps the product id to the Apple App Store name.
                    IDs ids = new IDs();
                    // Every product ID is the fixed prefix plus the list entry, for example entry
                    // 12 gives "com.dranerio.farm.a01.12". BuyProductStr builds the same string,
                    // so the two must stay in step.
                    ids.Add("com.dranerio.farm.a01." + sArray[i], new string[] { AppleAppStore.Name });


                    builder.AddProduct("com.dranerio.farm.a01." + sArray[i], ProductType.Consumable, ids);

                }
            }

            //开始支付初始化
            UnityPurchasing.Initialize(this, builder);
        }
        catch (Exception)
        {
            //关闭锁屏
            Util.CallMethod("PlayerModel", "setHideHttpLoad");
        }
    }

    public bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    // 购买 - 支付
    public void BuyProductStr(int productId)
    {
        // For productId 7 the id is the prefix followed by "7"; that entry must have been in the
        // list given at initialization, or the lookup below finds nothing.
        BuyProductID("com.dranerio.farm.a01." + productId, productId);
    }

    void BuyProductID(string productId, int _pid)
    {
        if (IsInitialized())
        {
            //开启转圈锁屏.
            Util.CallMethod("PlayerModel", "setShowHttpLoad");
            // A missing or unavailable product hides the overlay at once, because no store
            // callback will follow.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                // The outcome comes back later through ProcessPurchase or OnPurchaseFailed, and
                // both hide the overlay.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Util.CallMethod("PlayerModel", "setHideHttpLoad");
                //fail
               
            }

        }
        else
        {
            Util.CallMethod("PlayerModel", "setHideHttpLoad");

        }
    }

    // 恢复购买.
    public void RestorePurchases()
    {

        if (!IsInitialized())
        {

            Util.CallMethod("PlayerModel", "setHideHttpLoad");

            return;
        }

        // Only macOS and iPhone players ask the store to restore, and the overlay is hidden when
        // the restore callback runs; other platforms hide it at once.
        if (Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.IPhonePlayer)
        {

            m_AppleExtensions.RestoreTransactions( (result) => {

                Util.CallMethod("PlayerModel", "setHideHttpLoad");

                
            });
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // note:直接关闭锁屏.
            Util.CallMethod("PlayerModel", "setHideHttpLoad");
        }

        else
        {
            // note:直接关闭锁屏.
            Util.CallMethod("PlayerModel", "setHideHttpLoad");

        }
    }


    // --- IStoreListener

    // 初始化成功
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        is_initbuyItems = true;
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        // On Apple platforms we need to handle deferred purchases caused by Apple's Ask to Buy feature.
        // On non-Apple platforms this will have no effect; OnDeferred will never be called.
        m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
        // Registers OnDeferred for purchases that Apple holds for approval, so the overlay does
        // not stay up while the purchase waits.
        m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);

        // 开始购买
        if(buy_id > 0)
        {
            BuyProductStr(buy_id);
            buy_id = 0;
        } else
        {
            Util.CallMethod("PlayerModel", "setHideHttpLoad");
        }
    }

    void OnDeferred(Product item)
    {
        Util.CallMethod("PlayerModel", "setHideHttpLoad");

    }

    // 初始化失败
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        //关闭 UI 转场锁屏.
        Util.CallMethod("PlayerModel", "setHideHttpLoad");

        switch (error)
        {
            case InitializationFailureReason.AppNotKnown:
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                break;
            default:
                break;
        }
    }


    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        //关闭 UI 转场锁屏.
        Util.CallMethod("PlayerModel", "setHideHttpLoad");

     
        if (p == PurchaseFailureReason.UserCancelled ||
               p == PurchaseFailureReason.ExistingPurchasePending ||
               p == PurchaseFailureReason.PaymentDeclined ||
               p == PurchaseFailureReason.ProductUnavailable)
        {
            
        }
        else
        {
            
        }
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        //关闭 UI 转场锁屏.
        Util.CallMethod("PlayerModel", "setHideHttpLoad");

        // The unified receipt is JSON; if it does not decode to a dictionary, the purchase is
        // marked complete without notifying PlayerModel.
        var jsonDic = MiniJson.JsonDecode(args.purchasedProduct.receipt) as Dictionary<string, object>;
        if (jsonDic == null) return PurchaseProcessingResult.Complete;

        var store = (string)jsonDic["Store"];
        var payload = (string)jsonDic["Payload"];

        //提交服务器验证.
        Util.CallMethod("PlayerModel", "AppStorePayLoad", payload);

        // Complete tells Unity IAP the transaction is finished, so it is not delivered again on
        // the next launch.
        return PurchaseProcessingResult.Complete;
    }
}
