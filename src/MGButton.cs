/*
 * Turns touch phases from the current menu screen into a pressed/unpressed sprite and runs a
 * caller's action on release. It can instead open another screen on release. ChangeState keeps
 * Pressed, the sprite frame and StateChangedCallback in step. The collider's enabled flag gates
 * every state change except forced ones. An optional glow child sprite pulses each Update.
 */
using UnityEngine;
using System;


public class MGButton : MGBaseObject
{
    public Action<bool> StateChangedCallback;
    Action<MGUIInteraction> internalPressedCallback;
    public BoxCollider collider { get; private set; }
    public bool Pressed { get; private set; }

    public virtual void InitButton(Action<MGUIInteraction> callback, string stringVal, int intVal, float bcExpand = 1f) {
        internalPressedCallback = callback;
        // Registering for every phase lets InternalStateChangedCallback see down, up and outside
        // events. The string, int and expand values go to the screen unchanged.
        MGMenuSystem.instance.getCurrentScreen().setObjectInteraction(this, InternalStateChangedCallback,
                                                                  MGUIInteraction.interactionPhase.all, bcExpand, stringVal, intVal);
        collider = base.GetComponent<BoxCollider>();

        // With no callback the collider is switched off, so enabled reads false and only forced
        // state changes still take effect.
        if (callback == null) {
            collider.enabled = false;
        }
    }
    
    public virtual void InitButton(Type destination, string stringVal, int intVal, float bcExpand = 1f) {
        _destination = destination;
        // This overload listens only for the up phase and goes straight to goToDestination, so
        // Pressed and the sprite frame never change.
        _uiScreen.setObjectInteraction(this, goToDestination,
                                      MGUIInteraction.interactionPhase.up, bcExpand, stringVal, intVal);
    }

    public MGTextField label;
    
    public bool enabled {
        get {
            // A button whose collider was never assigned reads as disabled.
            return (collider != null) && collider.enabled;
        }
        set {
            if (collider != null) {
                collider.enabled = value;
            }
        }
    }

    #region pulse glow effect
    
    public void addPulseGlowEffect(float sinFreq, float strength, Color? inColor = null) {
        Shader newShader = Shader.Find("Custom/MGBasic_VColor_TexAdd");
        if (newShader != null) {
            _pulseSinF = sinFreq;
            _pulseSinA = strength;
            if (inColor == null) {
                inColor = Color.white;
            }
            _pulseColor = inColor.Value;
            // The glow is a second sprite with the same sprite name and its own material, using
            // the additive shader with this button's main texture. It sits 5 units lower on z.
            _pulseGlowLayer = createSprite(spriteData.spriteName);
            _pulseGlowLayer.GetComponent<Renderer>().sharedMaterial = new Material(newShader);
            _pulseGlowLayer.GetComponent<Renderer>().sharedMaterial.shader = newShader;
            _pulseGlowLayer.GetComponent<Renderer>().sharedMaterial.SetTexture("_MainTex", GetComponent<Renderer>().material.GetTexture("_MainTex"));
            _pulseGlowLayer.transform.parent = transform;
            _pulseGlowLayer.transform.position = transform.position + new Vector3(0f, 0f, -5f);
        }
        else {
            Debug.LogError("@@@ ERROR: addPulseGlowEffect() > couldn't find the MG basic tex add shader, ignoring call");
        }
    }
    
    #endregion
    
    void goToDestination(MGUIInteraction uii) {
        // An empty soundUp falls back to the generic button-up sound.
        if (soundUp != string.Empty) {
            MGSoundManager.instance.playSoundByName(soundUp,1f,1f);
        }
        else {
            MGSoundManager.instance.playGenericUIBtnUp();
        }
        MGMenuSystem.instance.openUIScreen(_destination, String.Empty);
    }
    
    Type _destination;
    
    MGBaseObject _pulseGlowLayer;
    UnityEngine.Color _pulseColor = Color.white;
    float _pulseSin, _pulseSinF, _pulseSinA;

    void InternalStateChangedCallback(MGUIInteraction interaction) {
        if(interaction.currentPhase == MGUIInteraction.interactionPhase.down) {
            // Acting only when not already pressed stops repeated down events from replaying the
            // sound.
            if (Pressed == false) {
                if (soundDown != string.Empty) {
                    MGSoundManager.instance.playSoundByName(soundDown,1f,1f);
                }
                else {
                    MGSoundManager.instance.playGenericUIBtnDown();
                }
                ChangeState(true);
            }
        }
        else if (interaction.currentPhase == MGUIInteraction.interactionPhase.up) {
            // The action fires only if the press started on this button and it is still enabled.
            // Any up event then clears the pressed state.
            if (Pressed == true && enabled) {
                if (internalPressedCallback != null) {
                    if (soundUp != string.Empty) {
                        MGSoundManager.instance.playSoundByName(soundUp, 1f, 1f);
                    }
                    else {
                        MGSoundManager.instance.playGenericUIBtnUp();
                    }
                    internalPressedCallback(interaction);
                }
            }
            ChangeState(false);
        }
        else if(interaction.currentPhase == MGUIInteraction.interactionPhase.upOutside || interaction.currentPhase == MGUIInteraction.interactionPhase.downOutside) {
            ChangeState(false);
        }
    }
    
    public void ChangeState(bool pressed, bool force = false) {

        // Unless forced, disabled buttons and unchanged states return early, so
        // StateChangedCallback fires once per real transition.
        if (force == false && (!enabled || Pressed == pressed)) {
            return;
        }
        
        Pressed = pressed;
        SetState(pressed);
        
        if (StateChangedCallback != null) {
            StateChangedCallback(pressed);
        }
    }
    
    protected virtual void SetState(bool pressed) {
        // Frame 0 is the normal look and frame 1 the pressed look.
        setCurrentFrame(pressed == true? 1 : 0);
    }
    
    public void ResetState() {
        // Forcing resets the button even when it is disabled or already unpressed.
        ChangeState(false, force: true);
    }

    public override void Update()
    {
        base.Update();

        if (_pulseGlowLayer != null) {
            // The phase advances by a fixed step per frame, not by elapsed time. The multiplier
            // runs from 0 to strength, e.g. phase 0 with strength 0.8 gives 0.4.
            _pulseSin += _pulseSinF;
            float pulseMultiplier = ((Mathf.Sin(_pulseSin) + 1f) / 2) * _pulseSinA;
            MGMeshUtil.setMeshColor(_pulseGlowLayer, _pulseColor * pulseMultiplier);
        }
    }
}
