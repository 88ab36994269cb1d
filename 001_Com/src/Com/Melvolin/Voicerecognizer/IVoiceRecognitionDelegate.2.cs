using System;
using Android.Runtime;

namespace Com.Melvolin.Voicerecognizer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']"
	[Register ("com/melvolin/voicerecognizer/IVoiceRecognitionDelegate", "", "Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker")]
	public interface IVoiceRecognitionDelegate : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioInputDidBecomeAvailable' and count(parameter)=0]"
		[Register ("AudioInputDidBecomeAvailable", "()V", "GetAudioInputDidBecomeAvailableHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioInputDidBecomeAvailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioInputDidBecomeUnavailable' and count(parameter)=0]"
		[Register ("AudioInputDidBecomeUnavailable", "()V", "GetAudioInputDidBecomeUnavailableHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioInputDidBecomeUnavailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioSessionInterruptionDidBegin' and count(parameter)=0]"
		[Register ("AudioSessionInterruptionDidBegin", "()V", "GetAudioSessionInterruptionDidBeginHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioSessionInterruptionDidBegin ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioSessionInterruptionDidEnd' and count(parameter)=0]"
		[Register ("AudioSessionInterruptionDidEnd", "()V", "GetAudioSessionInterruptionDidEndHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioSessionInterruptionDidEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='MicPermissionCheckCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("MicPermissionCheckCompleted", "(Z)V", "GetMicPermissionCheckCompleted_ZHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void MicPermissionCheckCompleted (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketSphinxContinuousSetupDidFail' and count(parameter)=0]"
		[Register ("PocketSphinxContinuousSetupDidFail", "()V", "GetPocketSphinxContinuousSetupDidFailHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketSphinxContinuousSetupDidFail ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidCompleteCalibration' and count(parameter)=0]"
		[Register ("PocketsphinxDidCompleteCalibration", "()V", "GetPocketsphinxDidCompleteCalibrationHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidCompleteCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidDetectFinishedSpeech' and count(parameter)=0]"
		[Register ("PocketsphinxDidDetectFinishedSpeech", "()V", "GetPocketsphinxDidDetectFinishedSpeechHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidDetectFinishedSpeech ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidDetectSpeech' and count(parameter)=0]"
		[Register ("PocketsphinxDidDetectSpeech", "()V", "GetPocketsphinxDidDetectSpeechHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidDetectSpeech ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidResumeRecognition' and count(parameter)=0]"
		[Register ("PocketsphinxDidResumeRecognition", "()V", "GetPocketsphinxDidResumeRecognitionHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidResumeRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStartCalibration' and count(parameter)=0]"
		[Register ("PocketsphinxDidStartCalibration", "()V", "GetPocketsphinxDidStartCalibrationHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStartCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStartListening' and count(parameter)=0]"
		[Register ("PocketsphinxDidStartListening", "()V", "GetPocketsphinxDidStartListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStartListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStopListening' and count(parameter)=0]"
		[Register ("PocketsphinxDidStopListening", "()V", "GetPocketsphinxDidStopListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStopListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidSuspendRecognition' and count(parameter)=0]"
		[Register ("PocketsphinxDidSuspendRecognition", "()V", "GetPocketsphinxDidSuspendRecognitionHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidSuspendRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxFailedNoMicPermissions' and count(parameter)=0]"
		[Register ("PocketsphinxFailedNoMicPermissions", "()V", "GetPocketsphinxFailedNoMicPermissionsHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxFailedNoMicPermissions ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxRecognitionLoopDidStart' and count(parameter)=0]"
		[Register ("PocketsphinxRecognitionLoopDidStart", "()V", "GetPocketsphinxRecognitionLoopDidStartHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxRecognitionLoopDidStart ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='RecognitionScore' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("RecognitionScore", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetRecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void RecognitionScore (string p0, string p1, string p2);

	}
}
