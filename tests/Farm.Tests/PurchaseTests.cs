using System;
using System.Reflection;
using LuaFramework;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Farm.Tests
{
    public class PurchaseTests
    {
        const string Prefix = "com.dranerio.farm.a01.";

        // The store references are static and outlive EngineLoop.Reset; a fresh process starts without them.
        static readonly FieldInfo storeController = typeof(PurchaseRenvoNorManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static);

        // The program's start (desktop player: no update check) up to the login screen; returns the purchase manager it made.
        static PurchaseRenvoNorManager Start()
        {
            TestEngine.Fresh();
            storeController.SetValue(null, null);
            GameRun.ToLogin();
            Assert.Same(AppFacade.Instance.GetManager<PurchaseRenvoNorManager>("PurchaseRenvoNorManager"), PurchaseRenvoNorManager.Instance);
            return PurchaseRenvoNorManager.Instance;
        }

        // Evaluates a Lua expression in the program's own Lua state.
        static object Lua(string expr)
        {
            return GameRun.Lua("return " + expr)[0];
        }

        // The waiting overlay: PlayerModel's flag, with the startup screen's centre group locked (hidden) meanwhile.
        static bool Overlay()
        {
            bool shown = (bool)Lua("PlayerModel.httpLoad");
            Assert.Equal(shown, !GameStartUp.Instance.CenterGroup.activeSelf);
            return shown;
        }

        static Product Registered(string entry)
        {
            return ((IStoreController)storeController.GetValue(null)).products.WithID(Prefix + entry);
        }

        [Fact]
        public void InitializeRegistersTheListBuysAndHandsTheApprovedPayloadToLua()
        {
            PurchaseRenvoNorManager shop = Start();

            // The store comes up on a later frame with products 1 and 2 only; buying 2 then fails unpaid.
            shop.InitializePurchasing("1,,2,", 2);
            Assert.True(Overlay());
            EngineLoop.Step();
            Assert.True(shop.IsInitialized());
            Assert.NotNull(Registered("1"));
            Assert.NotNull(Registered("2"));
            Assert.Null(Registered(""));
            Assert.True(Overlay());
            EngineLoop.Step();
            Assert.False(Overlay());
            Assert.Null(Lua("PlayerModel.lastPayload"));

            // Once initialised, the next call buys at once; the approved receipt's payload reaches Lua.
            StandInStore.ApproveNextPurchase("receipt-1");
            shop.InitializePurchasing("1,,2,", 1);
            Assert.True(Overlay());
            EngineLoop.Step();
            Assert.False(Overlay());
            Assert.Equal("receipt-1", Lua("PlayerModel.lastPayload"));
        }

        [Fact]
        public void EveryOtherPathHidesTheOverlay()
        {
            PurchaseRenvoNorManager shop = Start();
            Action show = () => Util.CallMethod("PlayerModel", "setShowHttpLoad");

            // Before initialisation: restoring and buying hide the overlay at once.
            show();
            shop.RestorePurchases();
            Assert.False(Overlay());
            show();
            shop.BuyProductStr(1);
            Assert.False(Overlay());

            // A store that fails to initialise (nothing to sell) hides it too.
            shop.InitializePurchasing(",", 1);
            Assert.True(Overlay());
            EngineLoop.Step();
            Assert.False(Overlay());
            Assert.False(shop.IsInitialized());

            // Nothing pending: initialisation alone hides it.
            shop.InitializePurchasing("1,2", 0);
            EngineLoop.Step();
            Assert.True(shop.IsInitialized());
            Assert.False(Overlay());

            // An id that was not registered hides it without a purchase.
            shop.BuyProductStr(3);
            Assert.False(Overlay());

            // On Apple the restore keeps it until the store answers.
            Application.platform = RuntimePlatform.IPhonePlayer;
            show();
            shop.RestorePurchases();
            Assert.True(Overlay());
            EngineLoop.Step();
            Assert.False(Overlay());

            // A receipt that is not JSON is completed without reaching Lua (and without an error).
            string log = LuaRun.Errors(() =>
            {
                StandInStore.NextReceipt("not json");
                shop.BuyProductStr(2);
                Assert.True(Overlay());
                EngineLoop.Step();
            });
            Assert.False(Overlay());
            Assert.Null(Lua("PlayerModel.lastPayload"));
            Assert.Equal("", log);
        }
    }
}
