// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, which MonoGame lacks: local sign-in
// only, one signed-in gamer for each connected controller, no online service and no overlay.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        public string Gamertag { get; internal set; }

        public bool IsDisposed { get; internal set; }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }

    public class GamerProfile
    {
        public Texture2D GamerPicture { get; internal set; }
    }

    public class SignedInGamer : Gamer
    {
        readonly GamerPrivileges privileges = new GamerPrivileges();

        internal SignedInGamer(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
            Gamertag = "Player" + ((int)playerIndex + 1);
        }

        public PlayerIndex PlayerIndex { get; private set; }

        public bool IsSignedInToLive
        {
            get { return false; }
        }

        public GamerPrivileges Privileges
        {
            get { return privileges; }
        }

        /// <summary>Local profiles carry a blank picture, never null.</summary>
        public GamerProfile GetProfile()
        {
            return new GamerProfile { GamerPicture = GamerServicesComponent.BlankPicture };
        }
    }

    /// <summary>The signed-in gamers, in controller order.</summary>
    public class SignedInGamerCollection
    {
        readonly List<SignedInGamer> gamers = new List<SignedInGamer>();

        public int Count
        {
            get { return gamers.Count; }
        }

        public SignedInGamer this[int index]
        {
            get { return gamers[index]; }
        }

        /// <summary>
        /// Signs in a gamer for each connected controller and signs out the gamer of each
        /// controller that is no longer connected.
        /// </summary>
        internal void Refresh()
        {
            for (int i = 0; i < 4; i++)
            {
                PlayerIndex index = (PlayerIndex)i;
                SignedInGamer gamer = gamers.Find(g => g.PlayerIndex == index);
                bool connected = GamePad.GetState(index).IsConnected;

                if (connected && gamer == null)
                {
                    gamers.Add(new SignedInGamer(index));
                    gamers.Sort((a, b) => a.PlayerIndex.CompareTo(b.PlayerIndex));
                }
                else if (!connected && gamer != null)
                {
                    gamer.IsDisposed = true;
                    gamers.Remove(gamer);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the signed-in gamers in step with the controllers every frame.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        static Texture2D blankPicture;

        public GamerServicesComponent(Game game) : base(game)
        {
        }

        internal static Texture2D BlankPicture
        {
            get { return blankPicture; }
        }

        public override void Initialize()
        {
            GraphicsDevice device = Game.GraphicsDevice;
            blankPicture = new Texture2D(device, 64, 64);
            Color[] white = new Color[64 * 64];
            Array.Fill(white, Color.White);
            blankPicture.SetData(white);

            Gamer.SignedInGamers.Refresh();
            if (Gamer.SignedInGamers.Count == 0)
            {
                VirtualControllers.Attach();
            }
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            VirtualControllers.FeedKeyboard();
            Gamer.SignedInGamers.Refresh();
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// The system overlay: never visible. The marketplace answers as for an unpaid game.
    /// </summary>
    public static class Guide
    {
        /// <summary>True until the game is bought; only a test's own call sets it otherwise.</summary>
        public static bool IsTrialMode { get; set; } = true;

        public static bool IsVisible
        {
            get { return false; }
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Gamer.SignedInGamers.Refresh();
        }

        /// <summary>No store is reached, so nothing is bought.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            IAsyncResult result = new CompletedResult(state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static Storage.StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new Storage.StorageDevice();
        }

        class CompletedResult : IAsyncResult
        {
            public CompletedResult(object state)
            {
                AsyncState = state;
            }

            public object AsyncState { get; private set; }

            public System.Threading.WaitHandle AsyncWaitHandle
            {
                get { return new System.Threading.ManualResetEvent(true); }
            }

            public bool CompletedSynchronously
            {
                get { return true; }
            }

            public bool IsCompleted
            {
                get { return true; }
            }
        }
    }
}
