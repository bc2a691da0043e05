/*
 * Static wrappers over EZReplayManager: recording starts only when stopped and stops only while
 * recording, so repeated calls in the same state do nothing.
 */
using UnityEngine;

public class ReplayManagerScript {
	public static void start(){
		if(EZReplayManager.get.getCurrentAction() == ActionMode.STOPPED){
			EZReplayManager.get.record();
		}
	}
	
	public static void stop(){
		if(EZReplayManager.get.getCurrentAction() == ActionMode.RECORDING){
			EZReplayManager.get.stop();
		}
	}
	
	public static void discard(){
	}
	
	public static void play(){
		EZReplayManager.get.stop();
		EZReplayManager.get.play(0,true,false,true);
	}

}
