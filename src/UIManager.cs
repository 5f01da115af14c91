/*
 * Drives the in-race heads-up display and the overlay menus drawn over it: pause, game over,
 * continue, extra life, buy nitro, wait-for-ads, cracked screen and background. Start finds the
 * shared sound interface and hands it to the sub-menus. It then builds a fade animator for each
 * full-screen layer and a position animator for each panel, and hides everything with zero
 * duration, so the Show and Hide methods should not be used before Start has run. Most dialogs
 * open in two steps: the background sprite fades in first, and the dialog opens from that fade's
 * completion callback. Every default-duration overload reads the shared timings in Conf.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public Transform SoundControllerObject;
    public GameObject ExterriorGauges;
    public GameObject InterriorGauges;
    public RPMMeterCircular ExterriorRPMMeter;
    public RPMMeterCircular InterriorRPMMeter;
    public UIControllerManager ControllerManager;
    public UIWidget LeftGauges;
    public UIWidget RightGauges;
    public UIWidget DownButtonsWidget;
    public UIWidget SelectorButtonWidget;
    public UIWidget N2OButtonWidget;
    public UIWidget FPSMeterWidget;
    public GameObject[] AcceleratedUIs1;
    public GameObject[] AcceleratedUIs2;
    public UIWidget TimeWidget;
    public UIWidget DistanceWidget;
    public UIWidget ScoreWidget;
    public StartTimer StartTimer;

    public UIWidget PauseMenu;
    public UIWidget AbandonRaceButton;
    public UIWidget BGSprite;
    public UITexture CrackedTexture;
    public UITexture BloodScreenTexture;
    public UILoadingScene LoadingScene;
    public UIGameOverManager mGameOverManager;
    public UIGameOverContinue mGameOverContinue;
    public UIWaitForAds mUIWaitForAds;
    public UIExtraLife mExtraLifeMenu;
    public UIBuyNitro mButNitroMenu;
    public UIOvertake mOvertake;
    public UIOvertakeCombo mOvertakeCombo;
    public UICarrierMultiplayerGauge CarrierMultiGauge;
    public UILabel TimeLabel;
    public UILabel TimeLabelPF;
    public UIMultiplayerStartMenu MultiplayerStartMenu;


    public enum EOvertakeDisplayType
    {
        eSHOW_POINTS = 1,
        eSHOW_SECONDS = 2,
    }

    /// <summary>
    /// These animators are created in Start and are null before it. HidePauseMenu, HideGameOverMenu
    /// and HideBackGround call them directly, so those methods need Start to have run.
    /// </summary>
    private PositionAnimatedEnable mPauseMenuAnimatedEnable;
    private FadeAnimatedEnable mBGSpriteFadeAnimatedEnable;
    private FadeAnimatedEnable mCrackedTextureFadeAnimatedEnable;
    private FadeAnimatedEnable mBloodScreenTextureFadeAnimatedEnable;
    private PositionAnimatedEnable mLeftGaugesAE;
    private PositionAnimatedEnable mRightGaugesAE;
    private PositionAnimatedEnable mDownButtonsWidgetAE;
    private PositionAnimatedEnable mSelectorButtonWidgetAE;
    private PositionAnimatedEnable mN2OButtonWidgetAE;
    /// <summary>
    /// Stays null when SoundControllerObject is unset or has no IMenuSoundInterface component; the
    /// Play helpers check for that before calling it.
    /// </summary>
    private IMenuSoundInterface mSound;
    /// <summary>
    /// Holds the last-second flag from the previous HandleLastSecond call, so the time label
    /// colours change only when the flag flips.
    /// </summary>
    private bool mChangeTimeLabelColorFlag;

    void Awake()
    {
    }
    
    // Use this for initialization
	void Start () {
        // Sub-menus get the sound interface only when a sound controller is assigned; otherwise
        // they are never given one.
        if(SoundControllerObject!=null)
        {
            mSound = SoundControllerObject.gameObject.GetComponent<IMenuSoundInterface>();
            if(mGameOverManager!=null)
                mGameOverManager.SetSoundInterface(mSound);

            if(mExtraLifeMenu!=null)
                mExtraLifeMenu.SetSoundInterface(mSound);

            if(mButNitroMenu!=null)
                mButNitroMenu.SetSoundInterface(mSound);

            if(mGameOverContinue!=null)
                mGameOverContinue.SetSoundInterface(mSound);

            if(MultiplayerStartMenu!=null)
                MultiplayerStartMenu.SetSoundInterface(mSound);
        }
        // Each full-screen layer gets its own fade animator, built with the default timings from
        // Conf.
        mBGSpriteFadeAnimatedEnable = new FadeAnimatedEnable(
            BGSprite,
            Conf.MenuTransitionTime,
            Conf.MenuDelayTime);
        mCrackedTextureFadeAnimatedEnable = new FadeAnimatedEnable(
            CrackedTexture,
            Conf.MenuTransitionTime,
            Conf.MenuDelayTime);   
        mBloodScreenTextureFadeAnimatedEnable = new FadeAnimatedEnable(
            BloodScreenTexture,
            Conf.MenuTransitionTime,
            Conf.MenuDelayTime);

        // Pause Menu
        mPauseMenuAnimatedEnable = new PositionAnimatedEnable(
            PauseMenu,
            new Vector3(
                0,
                -(UIRootUtils.Height / 2 - Mathf.Abs(UIRootUtils.RootCoordinates(PauseMenu.transform.position).y) + PauseMenu.height/2+100),
                0));

        // RPM Meter gauges
        mLeftGaugesAE = new PositionAnimatedEnable(LeftGauges, new Vector3(
            -(UIRootUtils.Width / 2 - Mathf.Abs(UIRootUtils.RootCoordinates(LeftGauges.transform.position).x) + LeftGauges.width / 2) -20, 0, 0));
        // The left gauges (above) get -(W/2 - |x| + w/2) - 20 along X, and the right gauges get
        // the mirrored positive value. With a 1280-wide root, gauges at x = ±440 and 300 wide,
        // both come to a magnitude of 640 - 440 + 150 + 20 = 370.
        mRightGaugesAE = new PositionAnimatedEnable(RightGauges, new Vector3(
            +UIRootUtils.Width / 2 - Mathf.Abs(UIRootUtils.RootCoordinates(RightGauges.transform.position).x) + RightGauges.width / 2 + 20, 0, 0));

        // Down Game Menu Buttons
        mDownButtonsWidgetAE = new PositionAnimatedEnable(DownButtonsWidget, new Vector3(
            0, -(UIRootUtils.RootCoordinates(DownButtonsWidget.transform.position).y + UIRootUtils.Height / 2 + DownButtonsWidget.height / 2) - 20, 0));
        // The down buttons (above) use their signed root Y: at y = -300 and height 100 on a
        // 720-high root this gives -(-300 + 360 + 50) - 20 = -130. The selector uses its signed
        // root X: at x = -500 and width 120 on a 1280-wide root this gives -(-500 + 640 + 60) - 20
        // = -220.
        mSelectorButtonWidgetAE = new PositionAnimatedEnable(SelectorButtonWidget, new Vector3(-(UIRootUtils.RootCoordinates(SelectorButtonWidget.transform.position).x + UIRootUtils.Width / 2 + SelectorButtonWidget.width / 2) - 20, 0, 0));
        // The N2O button takes a positive X built from its signed root X plus half the root width
        // and half its own width, minus 20.
        mN2OButtonWidgetAE = new PositionAnimatedEnable(N2OButtonWidget, new Vector3(UIRootUtils.RootCoordinates(N2OButtonWidget.transform.position).x + UIRootUtils.Width / 2 + N2OButtonWidget.width / 2 - 20, 0, 0));


        // Zero duration and delay put every panel and overlay straight into its hidden state.
        // These calls need the animators built above, so they must stay after the constructors.
        // With hideBG true, the background is hidden too.
        HidePauseMenu(0, 0, null, true);
        HideGameOverMenu(0, 0, null);
        HideGamePlayMenu(false, 0, 0, null);
        HideGameOverContinueMenu(0, 0, null, false);
        HideUIWaitForAds(0, 0, null);
        HideExtraLifeMenu(0, 0, null, false);
        // MultiplayerStartMenu is dereferenced here without a guard, so the field has to be
        // assigned in any scene using this manager.
        this.MultiplayerStartMenu.Hide(0, 0);
    }
    /// <summary>
    /// Plays the click sound only when Start found a sound interface; otherwise it does nothing.
    /// </summary>
    public void PlayButtonSound()
    {
        if(this.mSound != null)
            this.mSound.PlayButtonSound();
    }

    /// <summary>
    /// The cash and gold helpers pass their time argument unchanged to the sound interface, and do
    /// nothing without one.
    /// </summary>
    private void PlayCashSound(float time)
    {
        if(this.mSound != null)
            this.mSound.PlayCashSound(time);
    }

    private void PlayGoldSound(float time)
    {
        if(this.mSound != null)
            this.mSound.PlayGoldSound(time);
    }

    /// <summary>
    /// A current second below the last second counts as the last-second state. The looped tick
    /// sound gets that state on every call, together with the smoothed level from EnvManager. The
    /// label colours switch only on a change: with aLastSecond 5, calls with 3 and then 2 turn both
    /// time labels red once, and a later call with 6 turns them green again.
    /// </summary>
    public void HandleLastSecond(float aLastSecond,float aCurrentSecond)
    {
        bool lastSecondFlag = aCurrentSecond < aLastSecond;
        if(this.mSound != null)
        {
            mSound.PlayLoopedTikTakSound( lastSecondFlag, DRAVATROSingleManager<EnvManager>.Instance.GetSmoothSoundLevel() );
        }
        
        // Both the text colour and its effect colour are set, so the outline or shadow matches the
        // text.
        if(   lastSecondFlag == true && mChangeTimeLabelColorFlag == false)
        {
            TimeLabel.color = Config.Menu.RedColor;
            TimeLabel.effectColor = Config.Menu.RedColor;
            TimeLabelPF.color = Config.Menu.RedColor;
            TimeLabelPF.effectColor = Config.Menu.RedColor;
        }
        else if( lastSecondFlag == false && mChangeTimeLabelColorFlag == true)
        {
            TimeLabel.color = Config.Menu.GreenColor;
            TimeLabel.effectColor = Config.Menu.GreenColor;
            TimeLabelPF.color = Config.Menu.GreenColor;
            TimeLabelPF.effectColor = Config.Menu.GreenColor;
        }
        // Saved after the checks so the next call compares against this call's state.
        mChangeTimeLabelColorFlag = lastSecondFlag;
    }

    /// <summary>
    /// Opens the pause menu with the default timings, then plays the click sound.
    /// </summary>
    public void OnPauseButtonClicked()
    {
        ShowPauseMenu();
        PlayButtonSound();
    }

    /// <summary>
    /// Resume, main menu and settings each only hide the pause panel together with the background;
    /// none of them plays the click sound.
    /// </summary>
    public void OnPauseResumeButtonCliced()
    {
        HidePauseMenu(null, true);
    }


    public void OnPauseMainMenuButtonClicked()
    {
        HidePauseMenu(null, true);
    }


    public void OnPauseSettingsButtonClicked()
    {
        HidePauseMenu(null, true);
    }


    // ========================================================================
    // GameOver Menu
    // ========================================================================

    public void OnGameOverMainMenuButtonClicked()
    {
        // All three game-over buttons work the same way: hide the game-over layers with the
        // default timings, then play the click sound.
        HideGameOverMenu();
        PlayButtonSound();
    }


    public void OnGameOverRestartButtonClicked()
    {
        HideGameOverMenu();    
        PlayButtonSound();
    }


    public void OnGameOverWatchVideoButtonClicked()
    {
        HideGameOverMenu();
        PlayButtonSound();
    }

    /// <summary>
    /// Hides the overtake combo display and resets the on-screen controller state.
    /// </summary>
    public void Reset()
    {
        mOvertakeCombo.Hide();
        ControllerManager.Reset();
    }

    /// <summary>
    /// Sends the position and text to the overtake popup, and the combo count with its timer to the
    /// combo widget.
    /// </summary>
    public void Overtake(int aPosition, string aText,int aCombo,DRAVATROTimer aTimer)
    {
        mOvertake.Overtake( aPosition, aText);
        mOvertakeCombo.SetCombo(aCombo, aTimer);
    }

    /// <summary>
    /// Default-timing overload; every paired Show/Hide method below follows the same pattern.
    /// </summary>
    public void ShowGamePlayMenu(bool aIncludeDownButtons, System.Action onComplete = null)
    {
        ShowGamePlayMenu(
            aIncludeDownButtons,
            Conf.MenuTransitionTime,
            Conf.MenuDelayTime,
            onComplete);
    }

    /// <summary>
    /// All panels animate in parallel with the same duration and delay. onComplete is handed only
    /// to the right gauges' animator.
    /// </summary>
    public void ShowGamePlayMenu(bool aIncludeDownButtons, float aDuration, float aDelay, System.Action onComplete = null)
    {
        // Passed as the last argument to every Show call here; the hide path passes -1.
        const int position = +1;
        if(aIncludeDownButtons == true)
        {
            mDownButtonsWidgetAE.Show(aDuration, aDelay, null, null, position);
            mSelectorButtonWidgetAE.Show(aDuration, aDelay, null, null, position);
            mN2OButtonWidgetAE.Show(aDuration, aDelay, null, null, position);
        }

        // The carrier/multiplayer gauge is shown only in those two modes and uses its own timing.
        // Its duration is 1.5 times aDuration, for example 0.27 s for the default 0.18 s, and
        // fixed values take the place of aDelay.
        if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eCARRIER ||
           DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eMULTIPLAYER)
        {
            this.CarrierMultiGauge.Show(aDuration * 1.5f, 1.7f, 1.2f);
        }
        mLeftGaugesAE.Show(aDuration, aDelay, null, null, position);
        // Wrapped so that a null onComplete is never invoked.
        mRightGaugesAE.Show(aDuration, aDelay, ()=>{
                if(onComplete != null)
                    onComplete();
            }, null, position);
    }


    public void HideGamePlayMenu(bool aIncludeDownButtons, System.Action onComplete = null)
    {
        HideGamePlayMenu(
            aIncludeDownButtons,
            Conf.MenuTransitionTime,
            Conf.MenuDelayTime,
            onComplete);
    }

    /// <summary>
    /// onComplete goes to exactly one animator: the right gauges when the down buttons stay
    /// visible, otherwise the N2O button, the last one started.
    /// </summary>
    public void HideGamePlayMenu(bool aIncludeDownButtons, float aDuration, float aDelay, System.Action onComplete = null)
    {
        const int position = -1;
        mLeftGaugesAE.Hide(aDuration, aDelay, null, null, position);
        mRightGaugesAE.Hide(aDuration, aDelay, aIncludeDownButtons ? null : onComplete, null, position);
        // The carrier gauge is hidden in every mode, while Show only shows it in carrier and
        // multiplayer.
        this.CarrierMultiGauge.Hide(aDuration, aDelay);
        if(aIncludeDownButtons == true)
        {
            mDownButtonsWidgetAE.Hide(aDuration, aDelay, null, null, position);
            mSelectorButtonWidgetAE.Hide(aDuration, aDelay, null, null, position);
            mN2OButtonWidgetAE.Hide(aDuration, aDelay, onComplete, null, position);
        }
    }


    // ========================================================================
    // Pause Menu
    // ========================================================================

    public void ShowPauseMenu(System.Action onComplete = null)
    {
        ShowPauseMenu(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }

    /// <summary>
    /// The background fades in after aDelay, and the panel waits a further 0.35 s; with default
    /// timings that is 0 s and 0.35 s.
    /// </summary>
    public void ShowPauseMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
       
        // The abandon-race button is visible only in multiplayer. It is set on every show, so it
        // follows the current mode.
        this.AbandonRaceButton.gameObject.SetActive(
            DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eMULTIPLAYER);
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(aDuration, aDelay, null);
        }
        if ( mPauseMenuAnimatedEnable != null )
        {
            mPauseMenuAnimatedEnable.Show(aDuration, aDelay + 0.35f, onComplete);
        }
    }


    public void HidePauseMenu(System.Action onComplete = null, bool hideBG = true)
    {
        HidePauseMenu(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete, hideBG);
    }


    /// <summary>
    /// With hideBG false the background stays up while the panel hides. Both animators are
    /// dereferenced directly, so Start must have run first.
    /// </summary>
    public void HidePauseMenu(float aDuration, float aDelay, System.Action onComplete = null, bool hideBG = true)
    {
        if(hideBG == true)
            mBGSpriteFadeAnimatedEnable.Hide(aDuration, aDelay, null);
        mPauseMenuAnimatedEnable.Hide(aDuration, aDelay, onComplete);
    }


    // ========================================================================
    // Game Over Menu
    // ========================================================================

    public void ShowGameOverMenu(bool showWatchVideo = false,bool withEffect = false,System.Action onComplete = null)
    {
        // This default overload passes MenuTransitionTime for both the duration and the delay.
        ShowGameOverMenu(Conf.MenuTransitionTime, Conf.MenuTransitionTime, showWatchVideo, withEffect,onComplete);
    }

    /// <summary>
    /// The background fades in with no delay. Only when that fade finishes does the game-over
    /// manager open, using 0.7 times the duration and delay: 0.126 s each for the default 0.18 s.
    /// With a null background animator nothing is shown and onComplete never runs.
    /// </summary>
    public void ShowGameOverMenu(float aDuration, float aDelay, bool showWatchVideo ,bool withEffect = false, System.Action onComplete = null)
    {
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(aDuration, 0,()=>{
                if(mGameOverManager != null)
                    mGameOverManager.Show(aDuration*.7f, aDelay*.7f, showWatchVideo,withEffect,  onComplete);
            });
        }
    }
    /// <summary>
    /// This method and the next pass the default transition time to the game-over manager for the
    /// earnings and watch-video button updates.
    /// </summary>
    public void DuplicateGameOverEarnings()
    {
        mGameOverManager.DuplicateEarning(Conf.MenuTransitionTime);
    }

    public void HideGameOverWatchVideoButton()
    {
        mGameOverManager.HideWatchVideoButton(Conf.MenuTransitionTime);
    }

    public void HideGameOverMenu(System.Action onComplete = null)
    {
        HideGameOverMenu(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }


    /// <summary>
    /// Fades out the background, cracked and blood layers along with the game-over panel;
    /// onComplete is attached only to the panel's hide.
    /// </summary>
    public void HideGameOverMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
        mBGSpriteFadeAnimatedEnable.Hide(aDuration, aDelay, null);
        mCrackedTextureFadeAnimatedEnable.Hide(aDuration, aDelay, null);
        mBloodScreenTextureFadeAnimatedEnable.Hide(aDuration, aDelay, null);
        mGameOverManager.Hide(aDuration, aDelay, onComplete);
    }

    /// <summary>
    /// Forwards the bonus text and timings to the game-over manager unchanged.
    /// </summary>
    public void ShowCarrierModeBonusMenu(string bonus, float duration,float delay)
    {
        mGameOverManager.ShowCarrierModeBonusMenu(bonus, duration ,delay);
    }
    // ========================================================================
    // Extra life menu
    // ========================================================================


    public void ShowExtraLifeMenu(float timeOut,
                                  System.Action onAccept,
                                  System.Action onReject,
                                  System.Action onTimeOut)
    {
        // The background fades in first, and the dialog opens from its completion callback. Only
        // acceptance also fades the background out; reject and timeout pass through as given.
        // Nothing here hides the background after those two, so it needs HideExtraLifeMenu with
        // hideOnlyDialog false, or HideBackGround.
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(
                UIManager.Conf.MenuTransitionTime, 
                UIManager.Conf.MenuDelayTime,
                ()=>{
                if(mExtraLifeMenu != null)
                    mExtraLifeMenu.ShowExtraLifeMenu(
                        timeOut,
                        ()=>{
                            if(onAccept != null)
                                onAccept();
                            mBGSpriteFadeAnimatedEnable.Hide(UIManager.Conf.MenuTransitionTime, UIManager.Conf.MenuDelayTime, null);
                        },
                        onReject,
                        onTimeOut);
            });
        }
    }

    public void HideExtraLifeMenu(System.Action onComplete = null,bool hideOnlyDialog = false)
    {
        HideExtraLifeMenu(UIManager.Conf.MenuTransitionTime, UIManager.Conf.MenuDelayTime, onComplete,hideOnlyDialog);
    }

    /// <summary>
    /// With hideOnlyDialog true the background stays up; the default false hides the dialog and the
    /// background together.
    /// </summary>
    public void HideExtraLifeMenu(float aDuration, float aDelay, System.Action onComplete = null,bool hideOnlyDialog = false)
    {
        mExtraLifeMenu.HideExtraLifeMenu(aDuration, aDelay, onComplete);
        if(!hideOnlyDialog)
            mBGSpriteFadeAnimatedEnable.Hide(aDuration, aDelay, null);
    }

    /// <summary>
    /// Goes through the menu's own reject-button handler rather than invoking a callback here.
    /// </summary>
    public void RejectExtraLifeMenu()
    {
        mExtraLifeMenu.OnRejectButtonClicked();
    }

    /// <summary>
    /// Reports the menu's own active state; mExtraLifeMenu must be assigned.
    /// </summary>
    public bool IsExtraLifeActive()
    {
        return mExtraLifeMenu.IsActive();
    }

    // ========================================================================
    // Buy nitro menu
    // ========================================================================
    public void ShowBuyNitroMenu(float timeOut,
        System.Action onAccept,
        System.Action onTimeOut)
    {
        // Unlike the other dialogs, the nitro offer opens directly, with no background fade.
        // Accept is wrapped in a null check before it is forwarded.
        if ( mButNitroMenu != null )
        {
            mButNitroMenu.ShowBuyNitroMenu(
                timeOut,
                ()=>{
                    if(onAccept != null)
                        onAccept();
                },
                onTimeOut);
        }
    }

    public void HideBuyNitroMenu(System.Action onComplete = null)
    {
        HideBuyNitroMenu(UIManager.Conf.MenuTransitionTime, UIManager.Conf.MenuDelayTime, onComplete);
    }

    /// <summary>
    /// Hides only the nitro dialog; no background is involved on this path.
    /// </summary>
    public void HideBuyNitroMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
        mButNitroMenu.HideBuyNitroMenu(aDuration, aDelay, onComplete);
    }

    public bool IsBuyNitroActive()
    {
        return mButNitroMenu.IsActive();
    }

    // ========================================================================
    // Game Over Continue menu
    // ========================================================================

    public void ShowGameOverContinueMenu(float timeOut,
                                         int coinCount,
                                         bool showVideoContinue,
                                         bool dontShowCoin,
                                         System.Action onAccept,
                                         System.Action onReject,
                                         System.Action onWatchVideo,
                                         System.Action onTimeOut)
    {
        // Opens in the same two steps as the extra-life menu. Accept also fades the background
        // out, watch-video is wrapped in a null check, and reject and timeout pass through
        // unchanged.
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(
                UIManager.Conf.MenuTransitionTime, 
                UIManager.Conf.MenuDelayTime,
                ()=>{
                    if(mGameOverContinue != null)
                        mGameOverContinue.ShowGameOverContinueMenu(
                            timeOut,
                            coinCount,
                            showVideoContinue,
                            dontShowCoin,
                            ()=>{
                                if(onAccept != null)
                                    onAccept();
                                mBGSpriteFadeAnimatedEnable.Hide(UIManager.Conf.MenuTransitionTime, UIManager.Conf.MenuDelayTime, null);
                            },
                            onReject,
                            ()=>{
                                if(onWatchVideo != null)
                                    onWatchVideo();
                            },
                            onTimeOut);
            });
        }
    }

    public void HideGameOverContinueMenu(System.Action onComplete = null,bool hideOnlyDialog = false)
    {
        HideGameOverContinueMenu(UIManager.Conf.MenuTransitionTime, UIManager.Conf.MenuDelayTime, onComplete,hideOnlyDialog);
    }

    /// <summary>
    /// Same rule as the extra-life menu: hideOnlyDialog true keeps the background visible.
    /// </summary>
    public void HideGameOverContinueMenu(float aDuration, float aDelay, System.Action onComplete = null,bool hideOnlyDialog = false)
    {
        mGameOverContinue.HideGameOverContinueMenu(aDuration, aDelay, onComplete);
        if(!hideOnlyDialog)
            mBGSpriteFadeAnimatedEnable.Hide(aDuration, aDelay, null);
    }

    /// <summary>
    /// Goes through the continue menu's own reject-button handler.
    /// </summary>
    public void RejectOverContinueMenu()
    {
        mGameOverContinue.OnRejectButtonClicked();
    }
    
    public bool IsGameOverContinueActive()
    {
        return mGameOverContinue.IsActive();
    }

    // ========================================================================
    // Crashed Screen
    // ========================================================================

    public void ShowCrackedScreen(bool aShowWithBlood, System.Action onComplete = null)
    {
        ShowCrackedScreen(Conf.MenuTransitionTime, Conf.MenuDelayTime, aShowWithBlood, onComplete);
    }

    /// <summary>
    /// The cracked glass always fades in and carries onComplete. The blood layer joins only when
    /// the player's ShowBlood setting is on, and it gets no callback.
    /// </summary>
    public void ShowCrackedScreen(float aDuration,
                                  float aDelay,
                                  bool aShowWithBlood,
                                  System.Action onComplete = null)
    {
        
        if ( mCrackedTextureFadeAnimatedEnable != null )
        {
            mCrackedTextureFadeAnimatedEnable.Show(aDuration, aDelay, onComplete);
        }

        if ( ((DRAVATROSingletone<PlayerData>.Instance.ShowBlood))
            &&
             ( mBloodScreenTextureFadeAnimatedEnable != null))
        {
            mBloodScreenTextureFadeAnimatedEnable.Show(aDuration, aDelay, null);
        }
    }
    

    public void HideCrackedScreen(System.Action onComplete = null)
    {
        HideCrackedScreen(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }

    public void HideCrackedScreen(float aDuration, float aDelay, System.Action onComplete = null)
    {
        // onComplete follows the cracked layer only.
        mCrackedTextureFadeAnimatedEnable.Hide(aDuration, aDelay, onComplete);
        // Maybe somebody showed the blood screen, and we need to hide it
        mBloodScreenTextureFadeAnimatedEnable.Hide(aDuration, aDelay, null);
    }

    public void ShowBackGround(System.Action onComplete = null)
    {
        ShowBackGround(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }

    /// <summary>
    /// Shows only the background sprite. If its animator is missing, nothing happens and onComplete
    /// never runs.
    /// </summary>
    public void ShowBackGround(float aDuration, float aDelay, System.Action onComplete = null)
    {
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(aDuration, aDelay, onComplete);
        }
    }

    public void HideBackGround(System.Action onComplete = null)
    {
        HideBackGround(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }

    public void HideBackGround(float aDuration, float aDelay, System.Action onComplete = null)
    {
        mBGSpriteFadeAnimatedEnable.Hide(aDuration, aDelay, onComplete);
    }

    /// <summary>
    /// The background fades in first, then the wait widget opens with the timeout and both
    /// callbacks passed unchanged. Nothing here hides the background when the widget ends.
    /// </summary>
    public void ShowUIWaitForAds(float timeOut, System.Action onTimeOut,System.Action onSkip)
    {
        if ( mBGSpriteFadeAnimatedEnable != null )
        {
            mBGSpriteFadeAnimatedEnable.Show(
                UIManager.Conf.MenuTransitionTime, 
                UIManager.Conf.MenuDelayTime,
                ()=>{
                    if(mUIWaitForAds != null)
                        mUIWaitForAds.ShowWidget(timeOut,onTimeOut,onSkip);
                });
        }
    }

    /// <summary>
    /// Hides only the widget and leaves the background as it is.
    /// </summary>
    public void HideUIWaitForAds(float aDuration, float aDelay, System.Action onComplete = null)
    {
        mUIWaitForAds.HideWidget(aDuration, aDelay, onComplete);
    }

    public void HideUIWaitForAds(System.Action onComplete = null)
    {
        HideUIWaitForAds(Conf.MenuTransitionTime, Conf.MenuDelayTime, onComplete);
    }

    /// <summary>
    /// Exactly one gauge set is active at a time: true selects the exterior set, false the interior
    /// set.
    /// </summary>
    public void SetExterriorGaugesActive(bool aActive)
    {
        ExterriorGauges.SetActive(aActive);
        InterriorGauges.SetActive(!aActive);

    }
    /// <summary>
    /// Forwards the flag to the carrier/multiplayer gauge unchanged.
    /// </summary>
    public void SetRightCarrierGaugesActive(bool aActive)
    {
        this.CarrierMultiGauge.SetRightGauges(aActive);      
    }

    public void FPSCounterEnabled(bool aEnabled)
    {
        FPSMeterWidget.gameObject.SetActive(aEnabled);
    }

    /// <summary>
    /// The exterior meter gets aGaugeMax as its number limit and aMaxRPM as its limit, and both
    /// meters share the same fixed scale arguments for the limit. For the interior redline, the
    /// call passes 0 and the meter's own maxValue where the other calls pass 5000 and 10000.
    /// </summary>
    public void SetGaugeMaxRPM(float aMaxRPM, float aRedLine, float aGaugeMax)
    {


        this.ExterriorRPMMeter.SetRPMLimitNumber(aGaugeMax, 5000f, 10000f, .5f, 0.122f);
        this.ExterriorRPMMeter.SetRPMLimit(aMaxRPM,5000f,10000f,0.5f,0.122f);

        this.ExterriorRPMMeter.SetRedline(aRedLine,5000f,10000f,1f,0.265f);
        this.InterriorRPMMeter.SetRPMLimit(aMaxRPM, 5000f, 10000f, 0.5f, 0.122f);
        this.InterriorRPMMeter.SetRedline(aRedLine,0f,this.InterriorRPMMeter.maxValue,1f,0f);

    }
    /// <summary>
    /// Chooses the HUD readouts by game mode: distance in every listed mode, score in all of them
    /// except eFREE, and time only in eTIME. A mode not listed leaves all three widgets as they
    /// were.
    /// </summary>
    public void Init()
    {   

        if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eCARRIER)
        {
            TimeWidget.gameObject.SetActive(false);
            DistanceWidget.gameObject.SetActive(true);
            ScoreWidget.gameObject.SetActive(true);
        }else if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eFREE){
            TimeWidget.gameObject.SetActive(false);
            DistanceWidget.gameObject.SetActive(true);
            ScoreWidget.gameObject.SetActive(false);
        }else if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eINFINITE)
        {
            TimeWidget.gameObject.SetActive(false);
            DistanceWidget.gameObject.SetActive(true);
            ScoreWidget.gameObject.SetActive(true);
        }else if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eMULTIPLAYER)
        {
            TimeWidget.gameObject.SetActive(false);
            DistanceWidget.gameObject.SetActive(true);
            ScoreWidget.gameObject.SetActive(true);
        }else  if(DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eTIME)
        {
            TimeWidget.gameObject.SetActive(true);
            DistanceWidget.gameObject.SetActive(true);
            ScoreWidget.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// This method and the next pass their argument straight to the controller manager.
    /// </summary>
    public void SetControllerMode(int mode)
    {
        ControllerManager.SetControllerMode(mode);
    }
    
    public void SetGearboxUIController(bool aIsAutomaticGear)
    {   
        ControllerManager.SetGearboxUIController(aIsAutomaticGear);
    }

    /// <summary>
    /// The X and Y of acc become the local position, with Z forced to 0, and Z becomes a uniform
    /// scale. For example, acc (3, -2, 1.05) gives each object in the group position (3, -2, 0) and
    /// scale 1.05 on every axis.
    /// </summary>
    public void SetAcceleration(Vector3 acc)
    {
        foreach(var v in AcceleratedUIs1)
        {
            v.transform.localPosition =  new Vector3(acc.x,acc.y,0);
            v.transform.localScale = new Vector3(acc.z,acc.z,acc.z);
        }
        

    }
    /// <summary>
    /// Same mapping as SetAcceleration, applied to the second group so the two groups can move
    /// independently.
    /// </summary>
    public void SetAcceleration2(Vector3 acc)
    {
        foreach(var v in AcceleratedUIs2)
        {
            v.transform.localPosition =  new Vector3(acc.x,acc.y,0);
            v.transform.localScale = new Vector3(acc.z,acc.z,acc.z);
        }
        

    }
    // ========================================================================
    // Static internal
    // ========================================================================

    private static class Conf
    {
        /// <summary>
        /// Every default-duration overload reads this, so changing it changes the timing of all
        /// default transitions. At 0.18 s, the game-over panel opens in 0.126 s.
        /// </summary>
        static public float MenuTransitionTime = 0.18f;
        /// <summary>
        /// Zero, so default transitions start at once, apart from fixed extra delays such as the
        /// pause panel's 0.35 s.
        /// </summary>
        static public float MenuDelayTime = 0;
    }
}
