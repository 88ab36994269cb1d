/*
 * Speech recognition split into a controller and a listener: the controller starts, stops,
 * suspends and resumes listening and exposes an input level, while events go to whatever
 * IVoiceRecognitionDelegate is assigned to its Delegate property.
 */
using System;

namespace branebex
{
	public interface IVoiceRecognition
	{
		void StartListening();
		void StopListening();
		void SuspendRecognition();
		void ResumeRecognition();

		float InputLevel { get; }

		IVoiceRecognitionDelegate Delegate { get; set;}
	}

	public interface IVoiceRecognitionDelegate
	{
		/// <summary>
		/// Hypothesis, score and utterance ID all arrive as strings, so the score comes as text
		/// rather than a number.
		/// </summary>
		void RecognitionScore (String hypothesis, String recognitionScore, String utteranceID);

		void AudioSessionInterruptionDidBegin();

		void AudioSessionInterruptionDidEnd();

		void AudioInputDidBecomeUnavailable();

		void AudioInputDidBecomeAvailable();

		void PocketsphinxDidStartCalibration();

		void PocketsphinxDidCompleteCalibration();

		void PocketsphinxRecognitionLoopDidStart();

		void PocketsphinxDidStartListening();

		void PocketsphinxDidDetectSpeech();

		void PocketsphinxDidDetectFinishedSpeech();

		void PocketsphinxDidStopListening();

		void PocketsphinxDidSuspendRecognition();

		void PocketsphinxDidResumeRecognition();

		void PocketSphinxContinuousSetupDidFail();

		void PocketsphinxFailedNoMicPermissions();

		void MicPermissionCheckCompleted (bool result);
	}
}
