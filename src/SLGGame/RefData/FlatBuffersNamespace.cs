namespace FlatBuffers { }
