/*
 * Adapts a native speech recognizer to the shared IVoiceRecognition interface through the
 * DependencyService. VoiceRecognition creates one VoiceRecognitionDelegate in its constructor and
 * points it back at itself. Initialize then builds the native recognizer and attaches that
 * delegate. When the native side reports a score, the delegate passes the hypothesis, score and
 * utterance id on to the shared delegate set at that moment. Every other native callback has an
 * empty body.
 */
using System;
using Android.Content;
using branebex.Android;
using Com.Melvolin.Voicerecognizer;
using Xamarin.Forms;

[assembly:Dependency(typeof(branebex.Android.VoiceRecognition))]
namespace branebex.Android
{
    public class VoiceRecognitionDelegate : Java.Lang.Object, Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegate
    {
        /// <summary>
        /// Set by the VoiceRecognition constructor; scores are forwarded only while it is set.
        /// </summary>
        public VoiceRecognition owner;

        //MARK: IVoiceRecognitionDelegate

        public void RecognitionScore(string hypothesis, string recognitionScore, string utteranceID)
        {
            // Scores that arrive before an owner or a shared delegate exists are dropped.
            if (owner != null && owner.sharedDelegate != null)
            {
                owner.sharedDelegate.RecognitionScore(hypothesis, recognitionScore, utteranceID);
            }
        }

        /// <summary>
        /// This callback and the ones below have empty bodies, so those native events have no
        /// effect.
        /// </summary>
        public void AudioSessionInterruptionDidBegin()
        {
        }

        public void AudioSessionInterruptionDidEnd()
        {
        }

        public void AudioInputDidBecomeUnavailable()
        {
        }

        public void AudioInputDidBecomeAvailable()
        {
        }

        public void PocketsphinxDidStartCalibration()
        {
        }
        
        public void PocketsphinxDidCompleteCalibration()
        {
        }
        
        public void PocketsphinxRecognitionLoopDidStart()
        {
        }
        
        public void PocketsphinxDidStartListening()
        {
        }
        
        public void PocketsphinxDidDetectSpeech()
        {
        }
        
        public void PocketsphinxDidDetectFinishedSpeech()
        {
        }
        
        public void PocketsphinxDidStopListening()
        {
        }
        
        public void PocketsphinxDidSuspendRecognition()
        {
        }
        
        public void PocketsphinxDidResumeRecognition()
        {
        }
        
        public void PocketSphinxContinuousSetupDidFail()
        {
        }
        
        public void PocketsphinxFailedNoMicPermissions()
        {
        }
        
        public void MicPermissionCheckCompleted(bool result)
        {
        }
    }
    
    public class VoiceRecognition: IVoiceRecognition
    {
        private Com.Melvolin.Voicerecognizer.VoiceRecognition _recognizer;
        /// <summary>
        /// Created once per wrapper and reused by the native recognizer built in Initialize.
        /// </summary>
        private VoiceRecognitionDelegate _nativeDelegate;

        public IVoiceRecognitionDelegate sharedDelegate;

        public VoiceRecognition()
        {
            _nativeDelegate = new VoiceRecognitionDelegate();
            _nativeDelegate.owner = this;
        }

        /// <summary>
        /// When the wrapper is garbage-collected, the native recognizer is destroyed if Initialize
        /// ever created one.
        /// </summary>
        ~VoiceRecognition()
        {
            if (_recognizer != null)
            {
                _recognizer.Destroy();
            }
        }

        //MARK: IVoiceRecognition

        public void Initialize(global::Android.Content.Context context)
        {
            // While a recognizer exists, further Initialize calls are ignored, so the context from
            // the first call stays in use.
            if (_recognizer == null)
            {
                _recognizer = new Com.Melvolin.Voicerecognizer.VoiceRecognition(context, "Com.Melvolin.Voicerecognizer");

                if (_recognizer != null)
                {
                    _recognizer.Delegate = _nativeDelegate;
                }
            }
        }

        public void StartListening()
        {
            // Before Initialize, this call and the other listening calls do nothing.
            if (_recognizer != null)
            {
                _recognizer.StartListening();
            }
        }

        public void StopListening()
        {
            if (_recognizer != null)
            {
                _recognizer.StopListening();
            }
        }

        /// <summary>
        /// Suspending maps to stopping listening on the native recognizer, and ResumeRecognition
        /// maps to starting it again.
        /// </summary>
        public void SuspendRecognition()
        {
            if (_recognizer != null)
            {
                _recognizer.StopListening();
            }
        }

        public void ResumeRecognition()
        {
            if (_recognizer != null)
            {
                _recognizer.StartListening();
            }
        }

        public float InputLevel
        {
            // No level is read from the recognizer; the getter returns the constant 0.
            get
            {
                return 0.0f;
            }
        }

        /// <summary>
        /// Stored in sharedDelegate, which the native delegate reads on each score callback, so a replacement
        /// takes effect from the next score.
        /// </summary>
        public IVoiceRecognitionDelegate Delegate
        {
            get
            {
                return sharedDelegate;
            }
            set
            {
                sharedDelegate = value;
            }
        }
    }
}
