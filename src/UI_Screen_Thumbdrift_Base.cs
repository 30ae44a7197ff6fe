/*
 * Base screen that animates its contents as they appear. Sprites and text created through its
 * overrides start transparent and inactive, and are queued in shared lists that Update drains
 * every frame. Update switches objects on after a short delay, then fades the queue in one item at
 * a time in creation order. As each item fades, Update slides it from a point pushed back along a
 * 10° slant to its spawn position and flashes its shader's _Overexpose value. Slam items fly in
 * along their own tilted axis and shake the UI camera as they land. Update also ramps the
 * background's exposure up, then lets it decay. resetAnimationData clears the queues when the
 * screen is rebuilt, and prepAnim records spawn positions before items start moving.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Screen_Thumbdrift_Base : MGUIScreenBase
{
    /// <summary>
    /// Static, so it is shared by every screen of this type; see createBG.
    /// </summary>
    private static Material _oxMaterial;
    private GameObject _slantForwardHolder;
    /// <summary>
    /// Static, so it switches the fade-in registration on or off for every screen at once.
    /// </summary>
    public static bool animatedUIEnabledOnNewObjects = true;
    
    protected MGBaseObject _backBtn;
    protected MGBaseObject _bg;
    protected float _revealTimer;
    private float _shakeAmp;
    
    /// <summary>
    /// Starts at -2 and is eased toward _bgExposureMax during the reveal, then back toward 0.
    /// </summary>
    private float _bgExposure = -2f;
    protected float _bgExposureMax = 2f;
    protected bool _triggerMenuMusic = true;
    
    protected override void createScreenArrangement()
    {
        base.createScreenArrangement();
        resetAnimationData();
        
        if (_useBG)
        {
            createBG("uiBG");   
        }
    }
    
    
    
    /// <summary>
    /// Objects are kept inactive while they sit here. Update switches each one on once its nval
    /// passes 1.
    /// </summary>
    private List<MGBaseObject> _activationList = new List<MGBaseObject>();
    /// <summary>
    /// A queue: only the head item fades each frame, and it is removed at full alpha.
    /// </summary>
    private List<FadeUpItem> _fadeUpList = new List<FadeUpItem>();
    /// <summary>
    /// Text fields are not added here, since they have no materialInstance to drive.
    /// </summary>
    private List<FadeUpItem> _overexposureList = new List<FadeUpItem>();
    /// <summary>
    /// Items slide back to spawnPosition once their fade has begun. Finished items are only dropped
    /// from the head of the list, one per frame.
    /// </summary>
    private List<FadeUpItem> _offsetCorrectionList = new List<FadeUpItem>();
    private List<HorizontalSlamItemItem> _slamItems = new List<HorizontalSlamItemItem>();
    
    
    
    protected bool _handleBackButton;


    public bool isPortrait { get { return (Screen.height > Screen.width); } }
    /// <summary>
    /// The lazily created child is rotated 10° about z, so its right vector lies along the same
    /// tilt applied to slam sprites and text. With an unrotated parent this is about (0.985, 0.174,
    /// 0).
    /// </summary>
    public Vector3 slantForward
    {
        get
        {
            if (_slantForwardHolder == null)
            {
                _slantForwardHolder = new GameObject("slant fwd");
                _slantForwardHolder.transform.parent = transform;
                _slantForwardHolder.transform.Rotate(new Vector3(0, 0, 10));
            }
            return _slantForwardHolder.transform.right;
        }
    }
    
    public override void openScreen()
    {
        base.openScreen();
        
        string screenName = this.name;

        // "_"[0] is the char '_'. A name such as "UI_Screen_Garage" reports "Garage"; names with
        // fewer than three parts are reported whole.
        string[] ss = screenName.Split("_"[0]);

        if (ss.Length >= 3)
        {
            screenName = ss[2];
        }
       
        GE_Analytics.Screen(screenName);
        
        // Menu music starts only if this screen allows it, a sound manager exists, and the stored
        // musicOn flag is above 0; the flag counts as 1 when nothing is stored.
        if (
            _triggerMenuMusic
            && MGSoundManager.instance != null
            && MGLocalStorage.getInt("musicOn", 1) > 0
            )
        {
            MGSoundManager.instance.ChangeMusicVolume(0.6f);
            MGSoundManager.instance.setMusic("td_menuloop", true);
        }
    }
    
    protected float _hSlamIntroStack = 0.15f;
    protected bool _useBG = true;
    
    
    /// <summary>
    /// _activationList is not cleared here, so objects already waiting to be switched on keep their
    /// place.
    /// </summary>
    protected void resetAnimationData()
    {
        _fadeUpList.Clear();
        _overexposureList.Clear();
        _offsetCorrectionList.Clear();
        _slamItems.Clear();
        
        // Overrides the 0.15 field initializer, so successive slam items get default delays of
        // 0.33, 0.48, 0.63 and so on.
        _hSlamIntroStack = 0.33f;
        _revealTimer = 0;
        _bgExposure = -2f;
    }

    
    /// <summary>
    /// Changes only the first matching item, and only while it is still queued. The new colour
    /// shows from the next fade step, and its alpha is overwritten by fadeLevel * alphaMax.
    /// </summary>
    public void changeTargetFadeColorOnObj(MGBaseObject obj, Color inColor)
    {
        foreach (FadeUpItem fui in _fadeUpList)
        {
            if (fui.obj == obj || fui.tf == obj)
            {
                fui.currentColor = inColor;
                return;
            }
        }
    }
    
    public void changeMaxAlphaOnObj(MGBaseObject obj, float inMax)
    {
        foreach (FadeUpItem fui in _fadeUpList)
        {
            if (fui.obj == obj || fui.tf == obj)
            {
                fui.alphaMax = inMax;
                return;
            }
        }
    }
    
    
    /// <summary>
    /// Replaces the remaining countdown, which Update decrements every frame; a slam that has
    /// already landed is not affected.
    /// </summary>
    protected void changeSlamDelay(MGBaseObject obj, float delay)
    {
        foreach (HorizontalSlamItemItem hsi in _slamItems)
        {
            if (obj == hsi.obj)
            {
                hsi.introTime = delay;
                return;
            }
        }   
    }
    
    protected void changeSlamPosition(MGBaseObject obj, Vector3 targetPosition)
    {
        foreach (HorizontalSlamItemItem hsi in _slamItems)
        {
            if (obj == hsi.obj)
            {
                // z is left alone so the depth set by addHorizontalSlamItem is kept.
                hsi.restPosition.x = targetPosition.x;
                hsi.restPosition.y = targetPosition.y;
                // Moves the object back off-screen along its own right axis. Wide objects go back
                // 2.5 widths; others go back 5 * rightBorder + half width + 100. For example,
                // rightBorder 10, w 40 and w2 20 give 50 + 20 + 100 = 170 units.
                obj.transform.position = hsi.restPosition - (obj.transform.right * (obj.w > rightBorder * 5 ? (obj.w * 2.5f) : ((rightBorder * 5) + obj.w2 + 100)));
                return;
            }
        }   
    }
    
    public MGBaseObject addHorizontalSlamItem(string inSprite, Vector3 restPosition, float inIntroTime = -1)
    {
        // -1 is the default meaning "use the running stack delay".
        if (inIntroTime == -1)
        {
            inIntroTime = _hSlamIntroStack;
        }
        
        // Depth is offset by the screen's _zStack.
        restPosition.z = _zStack + restPosition.z;
        
        HorizontalSlamItemItem hsiItem = new HorizontalSlamItemItem();
        hsiItem.restPosition = restPosition;
        hsiItem.introTime = inIntroTime;
        
        // Calls the base version directly, so the sprite bypasses this class's fade registration
        // and is tracked only as a slam item.
        MGBaseObject spr = base.createSprite(inSprite);
        spr.transform.Rotate(new Vector3(0, 0, 10));
        spr.transform.position = restPosition - (spr.transform.right * (spr.w > rightBorder * 5 ? (spr.w * 2.5f) : ((rightBorder * 5) + spr.w2 + 100)));
                
        hsiItem.obj = spr;
        _slamItems.Add(hsiItem);
        
        // Each slam item added pushes the default delay of the next one 0.15 s later.
        _hSlamIntroStack += 0.15f;
        
        return spr;
    }
    
    public override MGBaseObject createSprite(string inName)
    {
        // Forwards to the Color? overload, so sprites without a Renderer are returned unanimated.
        return createSprite(inName, null);
    }

    public override T createSprite<T>(string inName)
    {
        T spr = base.createSprite<T>(inName);
        
        if(spr == null)
        {
            return null;
        }

        // Unlike the Color? overload, this registers the sprite even without a Renderer;
        // materialInstance then stays null and Update skips the shader write.
        if ( animatedUIEnabledOnNewObjects )
        {
            FadeUpItem fui = new FadeUpItem();
            fui.obj = spr;
            fui.currentColor = Color.white;
            fui.currentColor.a = 0;
            fui.exposure = 0;

            if ((spr.GetComponent<Renderer>() != null))
            {
                // Renderer.material returns a per-renderer material instance, so setting
                // _Overexpose later affects only this sprite.
                fui.materialInstance = spr.GetComponent<Renderer>().material;
            }
            
            MGMeshUtil.setMeshColor(spr, fui.currentColor);
            _fadeUpList.Add(fui);
            _overexposureList.Add(fui);
            _offsetCorrectionList.Add(fui);
            _activationList.Add(spr);
            
            // Kept inactive until the activation pass in Update switches it on.
            spr.gameObject.SetActive(false);
        }
        
        return spr;
    }
    
    public MGBaseObject createSprite(string inName, Color? offsetColor = null)
    {
        MGBaseObject spr = base.createSprite(inName);
        
        if (spr == null)
        {
            return null;
        }
        
        if (spr.GetComponent<Renderer>() == null)
        {
            return spr;
        }

        if ( animatedUIEnabledOnNewObjects )
        {
            FadeUpItem fui = new FadeUpItem();
            fui.obj = spr;
            // offsetColor tints the sprite; its alpha is forced to 0 and later driven by
            // fadeLevel.
            fui.currentColor = (offsetColor != null ? offsetColor.Value : Color.white);
            fui.currentColor.a = 0;

            fui.materialInstance = spr.GetComponent<Renderer>().material;
            
            MGMeshUtil.setMeshColor(spr, fui.currentColor);
            _fadeUpList.Add(fui);
            _overexposureList.Add(fui);
            _offsetCorrectionList.Add(fui);
            _activationList.Add(spr);
            
            spr.gameObject.SetActive(false);
        }
        
        return spr;
    }

    public override MGTextField createText(string inString, MGTextField.hAlign inHAlignment = MGTextField.hAlign.center, MGTextField.vAlign inVAlignment = MGTextField.vAlign.center, Color? inColor = null, Font inFont = null, int inSize = 0, float fieldWidthLimit = 0)
    {
        MGTextField tf = base.createText(inString, inHAlignment, inVAlignment, inColor, inFont, inSize, fieldWidthLimit);
        
        // Tilts the text 10° to line up with slantForward and the slam sprites.
        tf.transform.Rotate(new Vector3(0, 0, 10));

        if ( animatedUIEnabledOnNewObjects )
        {
            FadeUpItem fui = new FadeUpItem();
            fui.tf = tf;
            // Colour defaults to the UI beige asset when none is given.
            fui.currentColor = (inColor != null ? inColor.Value : GE_Assets.instance.color_UI_beige);
            fui.currentColor.a = 0;
            tf.setColor(fui.currentColor);
            _fadeUpList.Add(fui);
            _offsetCorrectionList.Add(fui);
            _activationList.Add(tf);
            tf.gameObject.SetActive(false);
        }
        
        return tf;
    }
    
    /// <summary>
    /// Queues an existing text field to fade in again from alpha 0. At fadeStep 0.25 this takes
    /// four frames once it reaches the head of the queue. It is not added to the offset or
    /// overexposure lists.
    /// </summary>
    public void ReanimateObject(MGTextField obj)
    {
        FadeUpItem fui = new FadeUpItem();
        fui.tf = obj;
        fui.currentColor = obj.currentColor;
        fui.currentColor.a = 0;
        fui.fadeStep = 0.25f;
        obj.setColor(fui.currentColor);
        _fadeUpList.Add(fui);

        prepAnim();
    }
    
    
    
    protected void createBG(string bgImage = "uiBG")
    {
        _bg = base.createSprite(bgImage);
        
        // Scales so that the half-size minus 100 spans the screen border. For example, in
        // landscape with rightBorder 960 and w2 1060, s = 960 / 960 = 1.
        if (Screen.width > Screen.height)
        {
            _bg.s = rightBorder / (_bg.w2 - 100);
        }
        else
        {
            _bg.s = topBorder / (_bg.h2 - 100);
        }
        
        // Pushes the background to depth 200, relative to the other sprites.
        _bg.z = 200;

        
        // Only the first background takes its material. Later ones copy their texture into that
        // material, reset _Overexpose to -2 and draw with it.
        if (_oxMaterial == null && _bg.GetComponent<Renderer>() != false)
        {
            _oxMaterial = _bg.GetComponent<Renderer>().material;
        }
        else if (_bg.GetComponent<Renderer>() != false)
        {
            _oxMaterial.SetTexture("_MainTex", _bg.GetComponent<Renderer>().sharedMaterial.GetTexture("_MainTex"));
            _oxMaterial.SetFloat("_Overexpose", -2f);
            _bg.GetComponent<Renderer>().sharedMaterial = _oxMaterial;
        }       
    }
    
    
    protected void createBackBtn()
    {
        _backBtn = createButtonSprite("gBtnBack", handleBack, string.Empty, -1, 3.6f);
        
        // Scale is chosen by orientation and tablet status: 0.9 or 1.25 in landscape, 0.5 or 1 in
        // portrait.
        if (Screen.width > Screen.height)
        {
            if (!MGDeviceData.isTablet)
            {
                _backBtn.s = 0.9f;
            }
            else
            {
                _backBtn.s = 1.25f;
            }
        }
        else
        {
            if (!MGDeviceData.isTablet)
            {
                _backBtn.s = 0.5f;
            }
            else
            {
                _backBtn.s = 1;
            }
        }
        
        
        // Anchors the button to the top-left corner, inset 15 horizontally and 30 vertically past
        // its half size.
        _backBtn.x = leftBorder + _backBtn.w2 + 15;
        _backBtn.y = topBorder - _backBtn.h2 - 30;
        _backBtn.z -= 50;
        _backBtn.soundUp = "UI_goBack";
    }
    
    protected virtual void handleBack(MGUIInteraction uii = null)
    {
        // Returns along the screen trail; when there is no previous screen, opens the main menu
        // instead.
        if (!MGMenuSystem.instance.openPreviousScreenInTrail())
        {
            MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>(string.Empty);
        }
    }



    /// <summary>
    /// Only the first match is removed; its _Overexpose value then stays wherever it was left.
    /// </summary>
    public void removeFromOverexposureList(MGBaseObject obj)
    {
        for (int i = 0; i < _overexposureList.Count; i++)
        {
            FadeUpItem fui = _overexposureList[i];
            if (fui == null)
            {
                continue;
            }
            if (fui.tf == obj || fui.obj == obj)
            {
                _overexposureList.RemoveAt(i);
                break;
            }
        }
    }
    
    /// <summary>
    /// Records each item's spawn position and moves it 100 units back along slantForward, so it can
    /// later slide forward. Items already positioned are skipped, so calling this again is
    /// harmless.
    /// </summary>
    public override void prepAnim(bool logInfo = false)
    {
        if(logInfo)
            Debug.Log(new object[]{"prep anim > _offsetCorrectionList.Count: " + _offsetCorrectionList.Count});
        
        for (int i = 0; i < _offsetCorrectionList.Count; i++)
        {
            FadeUpItem fItem = _offsetCorrectionList[i];
            
            // After removing a dead item the loop stops; the items after it are handled on the
            // next call or by Update.
            if(fItem.obj == null && fItem.tf == null)
            {
                _offsetCorrectionList.Remove(fItem);
                i--;
                Debug.Log(new object[]{"prepAnim() bailing on item, objects are null"});
                break;
            }
            
            if(logInfo)
                Debug.Log(new object[]{"fItem.didSetSpawnPosition: " + fItem.didSetSpawnPosition});
            
            if (fItem.didSetSpawnPosition == false)
            {
                fItem.didSetSpawnPosition = true;
                if (fItem.obj != null)
                {
                    if(logInfo)
                        Debug.Log(new object[]{"fItem.obj.transform.localPosition: " + fItem.obj.transform.localPosition});
                    
                    fItem.spawnPosition = fItem.obj.transform.localPosition;
                    fItem.obj.transform.localPosition -= slantForward * 100;
                    fItem.offsetPosition = fItem.obj.transform.localPosition;
                }
                if (fItem.tf != null)
                {
                    fItem.spawnPosition = fItem.tf.transform.localPosition;
                    fItem.tf.transform.localPosition -= slantForward * 100;
                    fItem.offsetPosition = fItem.tf.transform.localPosition;
                }
            }
        }
    }
    
    public override void Update()
    {
        base.Update();
        _revealTimer += MGTime.deltaTime;
        
        // The camera's x and y are reset every frame, so the slam nudges and shake below add up
        // within a frame but never drift across frames.
        _uiCamera.transform.position = new Vector3(0, 0, _uiCamera.transform.position.z);
        
        for (int i = 0; i < _slamItems.Count; i++)
        {
            HorizontalSlamItemItem hsi = _slamItems[i];
            if (hsi.obj == null)
            {
                // As elsewhere in Update, one dead item is removed per frame and the rest of this
                // list waits until the next frame.
                _slamItems.Remove(hsi);
                i--;
                break;
            }

            hsi.introTime -= MGTime.deltaTime;
            if(hsi.introTime < 0)
            {
                if (hsi.didPlaySound == false)
                {
                    hsi.didPlaySound = true;
                    MGSoundManager.instance.playOneShot("UI_itemSlamIn", 0.75f);
                    _shakeAmp = 5;
                }

                // The camera nudge grows with the remaining distance, so the kick is strongest
                // when a slam starts and fades as the item settles.
                float thisDist = (hsi.restPosition - hsi.obj.transform.position).magnitude;

                _uiCamera.transform.position += new Vector3(
                    thisDist * 0.015f + Random.value * (thisDist * 0.0025f), 
                    MathLib.rsplit * thisDist * 0.0005f,
                    0
                    );
                
                // Closes 33% of the remaining gap each frame, so the speed depends on frame rate.
                // A gap of 170 becomes about 113.9, then 76.3.
                hsi.obj.transform.position += ( hsi.restPosition - hsi.obj.transform.position ) * 0.33f;
            }
        }
        
        if (_offsetCorrectionList.Count > 0 && _offsetCorrectionList[0].doneCorrecting)
        {
            _offsetCorrectionList.RemoveAt(0);
        }
        
        for (int i = 0; i < _offsetCorrectionList.Count; i++)
        {
            FadeUpItem fItem = _offsetCorrectionList[i];
            
            if (
                (
                fItem.obj == null && fItem.tf == null)
                ||
                fItem == null
                )
            {
                _offsetCorrectionList.Remove(fItem);
                i--;
                break;
            }

            // Sliding starts only once the item's fade has begun, so items move one after another
            // in fade order. Items that prepAnim did not reach are positioned here first and start
            // moving on the next frame.
            if (fItem.fadeLevel > 0 && fItem.doneCorrecting == false)
            {
                if (fItem.didSetSpawnPosition == false)
                {
                    fItem.didSetSpawnPosition = true;
                    if (fItem.obj != null)
                    {
                        fItem.spawnPosition = fItem.obj.transform.localPosition;
                        fItem.obj.transform.localPosition -= slantForward * 100;
                        fItem.offsetPosition = fItem.obj.transform.localPosition;
                    }
                    if (fItem.tf != null)
                    {
                        fItem.spawnPosition = fItem.tf.transform.localPosition;
                        fItem.tf.transform.localPosition -= slantForward * 100;
                        fItem.offsetPosition = fItem.tf.transform.localPosition;
                    }
                }
                else
                {
                    if (fItem.didPlaySound == false)
                    {
                        fItem.didPlaySound = true;
                        if (MGSoundManager.instance.checkSoundExists("UI_itemPopIn"))
                        {
                            MGSoundManager.instance.playOneShot("UI_itemPopIn", 0.5f);
                        }                           
                    }
                    
                    if (fItem.obj != null)
                    {
                        // Interpolates from the pushed-back position to spawnPosition by the eased
                        // progress.
                        fItem.obj.transform.localPosition = fItem.offsetPosition + (fItem.spawnPosition - fItem.offsetPosition) * fItem.offsetCorrectionProgress;
                    }
                    if (fItem.tf != null)
                    {
                        fItem.tf.transform.localPosition = fItem.offsetPosition + (fItem.spawnPosition - fItem.offsetPosition) * fItem.offsetCorrectionProgress;
                    }
                    
                    // Snaps to the exact spawn position near the end, because the easing below
                    // only approaches 1.
                    if (fItem.offsetCorrectionProgress >= 0.99f)
                    {
                        fItem.doneCorrecting = true;
                        if (fItem.obj != null)
                        {
                            fItem.obj.transform.localPosition = fItem.spawnPosition;
                        }
                        if (fItem.tf != null)
                        {
                            fItem.tf.transform.localPosition = fItem.spawnPosition;
                        }
                    }
                    
                    // Eases toward 1 by a fraction of the remaining distance: with speed *
                    // deltaPUI at 0.2, progress goes 0, 0.2, 0.36, 0.488.
                    fItem.offsetCorrectionProgress += (1 - fItem.offsetCorrectionProgress) * fItem.offsetCorrectionSpeed * MGTime.deltaPUI;
                    if (fItem.offsetCorrectionProgress >= 1)
                    {
                        fItem.offsetCorrectionProgress = 1f;
                    }
                }
            }
        }

        
        bool activationListShouldClear = true;
        for (int i = 0; i < _activationList.Count; i++)
        {
            MGBaseObject obj = _activationList[i];
            
            if (obj != null)
            {
                activationListShouldClear = false;
            }
            else
            {
                continue;
            }
            
            // nval is raised by 1 on every frame the object stays listed, so activation waits
            // until it exceeds 1.
            if (obj.nval > 1f)
            {
                obj.gameObject.SetActive(true);
                _activationList.Remove(obj);
                i--;
            }
            
            obj.nval += 1f;
        }
        
        // When every entry left is a destroyed object, the list is emptied.
        if (activationListShouldClear && _activationList.Count > 0)
        {
            //is here to clean it out if it somehow misses items
            _activationList.Clear();
        }
        
        
        for (int i = 0; i < _overexposureList.Count; i++)
        {
            FadeUpItem fui = _overexposureList[i];
            
            if (fui == null)
            {
                continue;
            }
            
            if (fui.obj == null && fui.tf == null)
            {
                _overexposureList.Remove(fui);
                i--;
                break;
            }
            
            // The flash starts halfway through the fade. For up to 0.5 s of unscaled time,
            // exposure eases toward exposureMax; passing 90% of it ends the rise early. After that
            // it decays toward 0 at half the delta10UI rate.
            if (fui.fadeLevel > 0.5f)
            {
                fui.exposureTimer += MGTime.deltaTimeUnscaled;
                if (fui.exposureTimer < 0.5f)
                {
                    if (fui.exposure > fui.exposureMax * 0.9f)
                    {
                        fui.exposureTimer = 0.5f;
                    }
                    fui.exposure += (fui.exposureMax - fui.exposure) * MGTime.delta25UI;
                }
                else
                {
                    fui.exposure += (0 - fui.exposure) * MGTime.delta10UI * 0.5f;
                }
            }
            
            if (fui.materialInstance != null)
            {
                fui.materialInstance.SetFloat("_Overexpose", fui.exposure);
            }
        }
        
        
        
        // Drops destroyed items from the head only, stopping at the first live one, so the fade
        // step below always targets a live object.
        for (int i = 0; i < _fadeUpList.Count; i++)
        {
            if (_fadeUpList[0].obj == null && _fadeUpList[0].tf == null)
            {
                _fadeUpList.RemoveAt(0);
                i--;
                continue;
            }
            else
            {
                break;
            }
        }
        // After a 0.33 s delay, only the head item advances each frame, which reveals objects one
        // at a time in creation order.
        if (_revealTimer > 0.33f && _fadeUpList.Count > 0)
        {
            FadeUpItem fui = _fadeUpList[0];
            fui.fadeLevel += fui.fadeStep;
            
            if(fui.fadeLevel >= 1)
            {
                fui.fadeLevel = 1;
            }
            
            if ( fui.tf != null )
            {
                fui.currentColor.a = fui.fadeLevel * fui.alphaMax;
                
                fui.tf.setColor(fui.currentColor);
            }
            if ( fui.obj != null )
            {
                fui.currentColor.a = fui.fadeLevel * fui.alphaMax;
                
                MGMeshUtil.setMeshColor ( fui.obj, fui.currentColor );
            }
        
            if(fui.fadeLevel >= 1)
            {    
                _fadeUpList.RemoveAt(0);
            }
        }
        
        
        // During the reveal, exposure eases from -2 toward _bgExposureMax, which is 2 by default.
        // Reaching 90% of it (1.8) jumps the timer to 1.5, which switches to decay toward 0.
        if (_revealTimer < 1.5f)
        {
            _bgExposure += (_bgExposureMax - _bgExposure) * MGTime.delta10UI;
            if (_bgExposure >= _bgExposureMax * 0.9f)
            {
                _revealTimer = 1.5f;
            }
        }
        else
        {
            _bgExposure += (0 - _bgExposure) * MGTime.delta10UI * 0.5f;
        }
        
        if (_bg != null && _bg.GetComponent<Renderer>() != null)
        {
            // This writes the shared material; for backgrounds rebound by createBG that is the
            // static _oxMaterial, so all of them see the same value.
            _bg.GetComponent<Renderer>().sharedMaterial.SetFloat("_Overexpose", _bgExposure);
        }
        
        // Decays 2% per frame; starting from 5, the shake stops below 0.05 after about 228 frames.
        _shakeAmp *= 0.98f;
        if (_shakeAmp > 0.05f)
        {
            _uiCamera.transform.position += new Vector3(Mathf.Sin( _shakeAmp * 0.8f ) * 0.1f * _shakeAmp, Mathf.Sin( _shakeAmp * 0.4f ) * 0.09f * _shakeAmp, 0);
        }
        
        HandleOSBackButton();
    }
    
    protected virtual void HandleOSBackButton()
    {
        // Escape also receives the Android back key in Unity. It is honoured while the back button
        // is active in the hierarchy, or when a subclass sets _handleBackButton.
        if ((_backBtn != null && _backBtn.gameObject.activeInHierarchy) || _handleBackButton)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                handleBack();
            }
        }
    }
}
