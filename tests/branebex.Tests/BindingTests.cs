using System.Threading;
using Android.Speech;
using CyviRel;
using Com.Melvolin.Voicerecognizer;
using Xunit;

public class BindingTests
{
	class Listener : Java.Lang.Object, ICardValidListener
	{
		public int Calls;
		public void CardIsValid() { Calls++; }
	}

	class Recognized : Java.Lang.Object, IVoiceRecognitionDelegate
	{
		public string Heard;
		public void RecognitionScore(string hypothesis, string score, string utteranceID) { Heard += hypothesis; }
		public void AudioInputDidBecomeAvailable() { }
		public void AudioInputDidBecomeUnavailable() { }
		public void AudioSessionInterruptionDidBegin() { }
		public void AudioSessionInterruptionDidEnd() { }
		public void MicPermissionCheckCompleted(bool p0) { }
		public void PocketSphinxContinuousSetupDidFail() { }
		public void PocketsphinxDidCompleteCalibration() { }
		public void PocketsphinxDidDetectFinishedSpeech() { }
		public void PocketsphinxDidDetectSpeech() { }
		public void PocketsphinxDidResumeRecognition() { }
		public void PocketsphinxDidStartCalibration() { }
		public void PocketsphinxDidStartListening() { }
		public void PocketsphinxDidStopListening() { }
		public void PocketsphinxDidSuspendRecognition() { }
		public void PocketsphinxFailedNoMicPermissions() { }
		public void PocketsphinxRecognitionLoopDidStart() { }
	}

	[Fact]
	public void A_complete_valid_card_in_the_card_field_reaches_its_CardValidListener()
	{
		var field = new CyviRel.Views.FieldHolder(new Android.App.Activity());
		var listener = new Listener();
		field.CardValidListener = listener;

		field.SetCard("4111111111111112", "12", "30", "123");
		Assert.Equal(0, listener.Calls);

		field.SetCard("4111111111111111", "12", "30", "123");
		Assert.Equal(1, listener.Calls);
		Assert.Equal("4111111111111111", field.CardNumber);
		Assert.Equal("12", field.ExprMonth);
		Assert.Equal("30", field.ExprYear);
		Assert.Equal("123", field.CVV);
	}

	[Fact]
	public void Spoken_text_reaches_the_recognizer_delegate_while_listening()
	{
		var recognizer = new VoiceRecognition(new Android.App.Activity(), "Com.Melvolin.Voicerecognizer");
		var heard = new Recognized();
		recognizer.Delegate = heard;

		// Results arrive on the app's main thread; this test plays that thread.
		var previous = SynchronizationContext.Current;
		SynchronizationContext.SetSynchronizationContext(Android.App.Application.SynchronizationContext);
		try {
			recognizer.StartListening();
			SpeechRecognizer.Hear("4111");
			SpeechRecognizer.Hear("1111");
			recognizer.StopListening();
			SpeechRecognizer.Hear("9999");
			recognizer.Destroy();
		} finally {
			SynchronizationContext.SetSynchronizationContext(previous);
		}

		Assert.Equal("41111111", heard.Heard);
	}
}
