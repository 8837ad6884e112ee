/*
 * Handler that a model registers for one reply type; data is the parsed protobuf message.
 */
public delegate void TocHandler(object data);
