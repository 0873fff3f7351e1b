/*
 * Builds the postcard game and feeds each console line to it until input ends.
 */
using System;

var start = new PlayablePostcardStart();
Console.WriteLine("Main map. Commands: postcard, tap N, exit, play [BOOSTER ...], close, move, complete, fail, quit");

string line;
while ((line = Console.ReadLine()) != null)
	Commands.Run(start.UIViewManager, line);
