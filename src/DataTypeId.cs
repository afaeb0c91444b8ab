// The parameter data type that GetDataTypeId returns is a ParameterSpec.
global using DataTypeId = alleBex.ParameterSpec;
