// Most files of the global namespace use the types of namespace valdatra without naming it.
global using valdatra;
